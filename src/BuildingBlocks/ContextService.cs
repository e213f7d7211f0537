using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BuildingBlocks;


public class ContextService : IAsyncDisposable
{
    private ConcurrentDictionary<string, object> _nonCoContext = new();

    /**
 * Set a value to the context and return the set value (this makes it easy to replace the current instance)
 */
    public object Set(string id, object value)
    {
        _nonCoContext[id] = value;
        return value;
    }

    /**
 * Returns a value from the current context, using the default value as a fallback.
 */
    public object? Get(string id, object? defaultValue = null)
    {
        return _nonCoContext.TryGetValue(id, out object? result) ? result : defaultValue;
    }

    /**
    * Returns true if the value is defined in the current context
    */
    public bool Has(string id)
    {
        return 
            _nonCoContext.ContainsKey(id);
    }

    /**
    * When an entry is defined in the current context we can destroy it:
    */
    public void Destroy(string id)
    {
        _nonCoContext.TryRemove(id, out _);
    }

    /**
     * Copies a current context into another context:
     */
    public void Copy(ContextService from, List<string> keys = null)
    {
        ConcurrentDictionary<string, object?> newContext = new();
        // we first build the new context from the @keys or the default one
        if (keys != null && keys.Count > 0)
        {
            foreach (string key in keys)
            {
                if (from._nonCoContext.TryGetValue(key, out var result))
                {
                    newContext[key] = result;
                }
            }
        }
        else
        {
            foreach (KeyValuePair<string, object?> kvp in from._nonCoContext)
            {
                newContext[kvp.Key] = kvp.Value;
            }
        }

        // we then copy the @newContext into the current one
        _nonCoContext = newContext!;
    }

/**
 * Override a value of the context with a closure which takes the current value as parameter:
 */
    public object? Override(string id, Func<object?, object?> closure)
    {
        object? value = _nonCoContext.AddOrUpdate(id,
            _ => closure(null),
            (_, existingValue) => closure(existingValue));

        return value;
    }

/**
 * Returns value then sets the default value if none found:
 */
    public object? GetOrSet(string id, object? value)
    {
        return _nonCoContext.GetOrAdd(id, value);
    }

/**
 * Returns the entire context as a dictionary
 */
    public Dictionary<string, object> GetContainer()
    {
        // as per https://stackoverflow.com/questions/37223304/copy-concurrentdictionary-to-dictionary
        return new Dictionary<string, object>(_nonCoContext);
    }

    #region IAsyncDisposable methods

    public ValueTask DisposeAsync()
    {
        _nonCoContext.Clear();

        return ValueTask.CompletedTask;
    }

    #endregion
}
