/*
 * Describes a runtime-generated class: its assembly, module and class names, cache key, type
 * attributes, parent type, interfaces, properties and whether a parameterised constructor is
 * wanted. The With* methods change this instance and return it, so calls can be chained. The
 * CloneWith* methods use a record with-expression and return a changed copy instead. Default and
 * Instance hand out one shared static object, so With* calls on it change it for every caller,
 * while CloneWith* calls leave it as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Linq.Dynamic.Core;
using BuildingBlocks.EFCore.EFQuery;

namespace BuildingBlocks.Core.Reflection.RunTimeTypes;

public record DynamicClassDefinition
{
    /// <summary>
    /// The object initializer runs after the constructor, so this shared instance gets
    /// IMyCustomRunTimeType. Instances built with new() leave Interfaces null.
    /// </summary>
    private static readonly DynamicClassDefinition _instance = new()
    {
        Interfaces = new[] { typeof(IMyCustomRunTimeType) }
    };

    public DynamicClassDefinition()
    {
        DynamicAssemblyName = "BuildingBlocks.Core.DynamicClasses, Version=1.0.0.0";
        DynamicModuleName = "BuildingBlocks.Core.DynamicClasses";
        DynamicClassName = "";
        DynamicClassAttributes = TypeAttributes.Public;
        Properties = new List<DynamicProperty>();
        CreateParameterCtor = true;
        // This is the same fallback that WithParent and CloneWithParent apply when they are given
        // null.
        Parent = typeof(DynamicClass);
    }

    /// <summary>
    /// Default and Instance return the same object.
    /// </summary>
    public static DynamicClassDefinition Default { get; } = _instance;

    public static DynamicClassDefinition Instance => _instance;

    /// <summary>
    /// use only  for new dynamic type        
    /// </summary>     
    public DynamicClassDefinition WithProperties(Dictionary<string, Type> properties)
    {
        // Appends to the existing list in place and does not check for duplicate names. Any copy
        // that shares this list sees the additions too.
        Properties.AddRange(DynamicProperty.ListPropertiesFromDictionary(properties));
        return this;
    }

    /// <summary>
    /// use only  for new dynamic type        
    /// </summary>     
    public DynamicClassDefinition WithProperties(params DynamicProperty[] properties)
    {
        Properties.AddRange(properties);
        return this;
    }

    /// <summary>
    /// use only  for new dynamic type and create new copy of this object        
    /// </summary>     
    public DynamicClassDefinition CloneWithProperties(Dictionary<string, Type> properties)
    {
        // Builds a fresh list with the new properties first and the existing ones after. For
        // example, existing [A] plus {B} gives [B, A]. The original list is not modified.
        var props = DynamicProperty.ListPropertiesFromDictionary(properties);
        props.AddRange(Properties);
        var clone = this with { Properties = props };

        return clone;
    }

    /// <summary>
    /// use only  for new dynamic type and create new copy of this object        
    /// </summary>     
    public DynamicClassDefinition CloneWithProperties(params DynamicProperty[] properties)
    {
        var props = Properties;
        var list = properties.ToList();
        // The order here is the reverse of the dictionary overload: existing [A] plus B gives [A,
        // B]. The spread builds a new list, so the source's Properties list stays untouched.
        List<DynamicProperty> tempList = [.. props, .. list];
        var clone = this with { Properties = tempList };

        return clone;
    }

    public DynamicClassDefinition WithDynamicClassName(string dynamicClassName)
    {
        DynamicClassName = dynamicClassName;
        return this;
    }

    public DynamicClassDefinition CloneWithDynamicClassName(string dynamicClassName)
    {
        // A with-expression copies the other members by reference, so the clone shares the
        // Properties list and Interfaces array with its source.
        return this with { DynamicClassName = dynamicClassName };
    }

    public DynamicClassDefinition WithDynamicClassCacheKey(string dynamicClassCacheKey)
    {
        DynamicClassCacheKey = dynamicClassCacheKey;
        return this;
    }

    public DynamicClassDefinition CloneWithDynamicClassCacheKey(string dynamicClassCacheKey)
    {
        return this with { DynamicClassCacheKey = dynamicClassCacheKey };
    }

    public DynamicClassDefinition WithGenerateDynamicClassCacheKey()
    {
        // The key is computed from Properties and CreateParameterCtor as they are now. Properties
        // added later do not update it, so call this after the properties are set.
        DynamicClassCacheKey = DynamicClassFactory.GenerateKey(Properties, CreateParameterCtor);
        return this;
    }

    public DynamicClassDefinition CloneWithGenerateDynamicClassCacheKey()
    {
        // The key comes from this instance's values. The clone keeps the same Properties list.
        return this with { DynamicClassCacheKey = DynamicClassFactory.GenerateKey(Properties, CreateParameterCtor) };
    }

    public DynamicClassDefinition WithDynamicModuleName(string dynamicModuleName)
    {
        DynamicModuleName = dynamicModuleName;
        return this;
    }

    public DynamicClassDefinition CloneWithDynamicModuleName(string dynamicModuleName)
    {
        return this with { DynamicModuleName = dynamicModuleName };
    }

    public DynamicClassDefinition WithDynamicAssemblyName(string dynamicAssemblyName)
    {
        DynamicAssemblyName = dynamicAssemblyName;
        return this;
    }

    public DynamicClassDefinition CloneWithDynamicAssemblyName(string dynamicAssemblyName)
    {
        return this with { DynamicAssemblyName = dynamicAssemblyName };
    }

    public DynamicClassDefinition WithDynamicClassAttributes(TypeAttributes dynamicClassAttributes)
    {
        DynamicClassAttributes = dynamicClassAttributes;
        return this;
    }

    public DynamicClassDefinition CloneWithDynamicClassAttributes(TypeAttributes dynamicClassAttributes)
    {
        return this with { DynamicClassAttributes = dynamicClassAttributes };
    }

    public DynamicClassDefinition WithParent(Type parent)
    {
        Parent = parent ?? typeof(DynamicClass);
        return this;
    }

    public DynamicClassDefinition CloneWithParent(Type parent)
    {
        return this with { Parent = parent ?? typeof(DynamicClass) };
    }

    public DynamicClassDefinition WithCreateParameterCtor(bool createParameterCtor)
    {
        CreateParameterCtor = createParameterCtor;
        return this;
    }

    public DynamicClassDefinition CloneWithCreateParameterCtor(bool createParameterCtor)
    {
        return this with { CreateParameterCtor = createParameterCtor };
    }

    public DynamicClassDefinition WithInterfaces(Type[] interfaces)
    {
        // The array is stored as given, and null is accepted.
        Interfaces = interfaces;
        return this;
    }

    public DynamicClassDefinition CloneWithInterfaces(Type[] interfaces)
    {
        return this with { Interfaces = interfaces };
    }

    public virtual string DynamicAssemblyName { get; set; }

    public virtual string DynamicModuleName { get; set; }

    public virtual string DynamicClassName { get; set; }

    public virtual string DynamicClassCacheKey { get; set; }

    public virtual bool CreateParameterCtor { get; set; }

    public virtual TypeAttributes DynamicClassAttributes { get; set; }

    public virtual Type Parent { get; set; }

    public virtual Type[] Interfaces { get; set; }

    public virtual List<DynamicProperty> Properties { get; set; }
}
