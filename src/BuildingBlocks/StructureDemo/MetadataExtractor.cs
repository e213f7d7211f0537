/*
 * Builds a ModelMetadata for every class in the given namespaces of one assembly, then refines the
 * data-source links in ordered passes. First it reads the ProtoModel, class- and property-level
 * ExternalDataSource and ProtoMember attributes. Then regexes from crossServiceRelations.json
 * rename matching proto message names. Next, EF foreign keys from the static context link
 * properties to other scanned entities. Last, the JSON relations are applied. Each pass replaces
 * DataSource outright, so a later pass wins over an earlier one for the same property. SetContext
 * must be called before ExtractMetadata.
 */
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;
using BuildingBlocks.EFCore;
using BuildingBlocks.GrpcStructureDemo.Models;
using BuildingBlocks.ServiceContracts.AttrsHelpers;
using ProtoBuf;

namespace BuildingBlocks.StructureDemo;

public class MetadataExtractor
{
    /// <summary>
    /// Static although set through an instance method, so every MetadataExtractor shares the last
    /// context given.
    /// </summary>
    static AppDbContextBase _context;
    public void SetContext(AppDbContextBase context)
    {
        _context = context;
    }
    public List<ModelMetadata> ExtractMetadata(Assembly assembly, string[] namespaces, string module)
    {
        var results = new List<ModelMetadata>();
        CrossServiceConfig manualCfg = new CrossServiceConfig();
        // Read crossServiceRelations.json from the working directory
        try
        {
            // The file is read and parsed again on every call, i.e. once per assembly
            // GrpcModelScanner passes in.
            var jsonText = File.ReadAllText("crossServiceRelations.json");
            // Default System.Text.Json options match property names case-sensitively, so keys must
            // read CrossServiceRelations, ProtoServices and so on. Unknown keys are ignored and
            // leave the lists empty.
            manualCfg = JsonSerializer.Deserialize<CrossServiceConfig>(jsonText)!;
        }
        catch (FileNotFoundException)
        {
            Console.WriteLine("crossServiceRelations.json not found, using default configuration.");
            // Without the file the empty configuration above stays, so only metadata from
            // attributes and EF foreign keys is returned.
        }
        catch (JsonException ex)
        {
            Console.WriteLine($"Error parsing crossServiceRelations.json: {ex.Message}");
            // A malformed file ends extraction for this assembly with an empty list, unlike a
            // missing file. Other I/O errors propagate to the caller.
            return results;
        }

        // Namespaces compare exactly against the pre-filtered list. Nested and abstract classes
        // are included too, since only IsClass is checked.
        foreach (var type in assembly.GetTypes().Where(t => namespaces.Contains(t.Namespace) && t.IsClass))
        {
            var metadata = new ModelMetadata
            {
                ClassName = type.Name,
                Namespace = type.Namespace
            };

            var protoAttr = type.GetCustomAttribute<ProtoModelAttribute>();
            if (protoAttr != null)
                metadata.ProtoMessageName = protoAttr.ProtoMessageName;

            // Class-level attributes carry only ServiceName and ModelName, so PropertyName and
            // KeyProperty stay null on these entries.
            metadata.ClassDataSources.AddRange(
                type.GetCustomAttributes<ExternalDataSourceAttribute>().Select(a => new ExternalDataSource
                {
                    ServiceName = a.ServiceName,
                    ModelName = a.ModelName
                })
            );

            foreach (var prop in type.GetProperties())
            {
                var propMeta = new PropertyMetadata
                {
                    Name = prop.Name,
                    Type = GetTypeName(prop.PropertyType)
                };

                var protoMember = prop.GetCustomAttribute<ProtoMemberAttribute>();
                if (protoMember != null)
                    propMeta.ProtoTag = protoMember.Tag;

                var extAttr = prop.GetCustomAttribute<ExternalDataSourceAttribute>();
                if (extAttr != null)
                {
                    propMeta.DataSource = new ExternalDataSource
                    {
                        ServiceName = extAttr.ServiceName,
                        ModelName = extAttr.ModelName,
                        PropertyName = extAttr.PropertyName,
                        KeyProperty = extAttr.KeyProperty
                    };
                }

                metadata.Properties.Add(propMeta);
            }

            results.Add(metadata);
        }

        // --- 1) Apply JSON ProtoServices override by matching Entity ProtoMessageName ---
        foreach (var protoSvc in manualCfg.ProtoServices)
        {
            if (string.IsNullOrEmpty(protoSvc.ServiceName)
                || string.IsNullOrEmpty(protoSvc.ProtoPattern))
                continue;

            // Built once per entry. An invalid pattern throws ArgumentException, which is not
            // caught here and propagates to the caller.
            var regex = new Regex(protoSvc.ProtoPattern, RegexOptions.Compiled);

            foreach (var modelMeta in results
                         .Where(m => !string.IsNullOrEmpty(m.ProtoMessageName)))
            {
                if (regex.IsMatch(modelMeta.ProtoMessageName!))
                    modelMeta.ProtoMessageName = $"{protoSvc.ServiceName}V1";
            }
        }

        AddSelfRelatedDataSource(manualCfg, results, _context, module);

        // --- 3) Apply JSON cross-service relations ---
        if (manualCfg.CrossServiceRelations.Count > 0)
        {
            AddJsonDataSource(manualCfg, results);
        }

        return results;
    }

    private void AddJsonDataSource(CrossServiceConfig manualCfg, List<ModelMetadata> results)
    {
        // Name-wide entries run first and explicit ones after, so an explicit entry overrides a
        // name-wide one for its single property. Among name-wide entries, the last one matching a
        // property wins.
        foreach (var entry in manualCfg.CrossServiceRelations.Where(e => e.ApplyToAllPropertiesWithSameName))
        {
            // Dùng Source.Property (trường thực sự cần match)
            foreach (var meta in results)
            {
                foreach (var prop in meta.Properties.Where(p =>
                    p.Name.Equals(entry.Source.Property, StringComparison.OrdinalIgnoreCase)))
                {
                    // PropertyName and KeyProperty both take Target.KeyProperty, so the link names
                    // the target key twice.
                    prop.DataSource = new ExternalDataSource
                    {
                        ServiceName = entry.Target.ServiceName,
                        ModelName = entry.Target.ModelName,
                        PropertyName = entry.Target.KeyProperty,
                        KeyProperty = entry.Target.KeyProperty
                    };
                }
            }
        }

        // 2) Explicit entries: only one specific [Namespace].[Class].[Property]
        foreach (var entry in manualCfg.CrossServiceRelations.Where(e => !e.ApplyToAllPropertiesWithSameName))
        {
            // Namespace and Class compare exactly, while Property ignores case. An entry whose
            // class was not scanned from this assembly is silently skipped.
            var meta = results.FirstOrDefault(m =>
                m.Namespace == entry.Source.Namespace
             && m.ClassName == entry.Source.Class);
            if (meta != null)
            {
                var prop = meta.Properties
                    .FirstOrDefault(p => p.Name.Equals(entry.Source.Property, StringComparison.OrdinalIgnoreCase));
                if (prop != null)
                {
                    prop.DataSource = new ExternalDataSource
                    {
                        ServiceName = entry.Target.ServiceName,
                        ModelName = entry.Target.ModelName,
                        PropertyName = entry.Target.KeyProperty,
                        KeyProperty = entry.Target.KeyProperty
                    };
                }
            }
        }
    }

    /// <summary>
    /// Links each foreign key property to its principal entity, but only when both entity classes
    /// were scanned from this assembly; the link names the scanned module as its service.
    /// </summary>
    private void AddSelfRelatedDataSource(CrossServiceConfig manualCfg, List<ModelMetadata> results, AppDbContextBase context, string module)
    {
        if (context is null) return;
        if (context.Model is null) return;

        // Entities are matched to scanned classes by simple name and namespace. Entity types
        // outside this assembly's scanned namespaces find no metadata and are skipped.
        foreach (var entity in context.Model.GetEntityTypes())
        {
            // find the ModelMetadata instance for this entity
            var meta = results.FirstOrDefault(m =>
                m.ClassName == entity.ClrType.Name
             && m.Namespace == entity.ClrType.Namespace);
            if (meta == null) continue;

            // iterate EF FKs
            foreach (var fk in entity.GetForeignKeys())
            {
                // Only the first property of a composite key is linked. For example, a key on
                // (OrderId, LineNo) links only OrderId, pointing at the principal key's first
                // property.
                var propName = fk.Properties[0].Name;
                var targetType = fk.PrincipalEntityType.ClrType;

                // find target ModelMetadata
                var target = results.FirstOrDefault(m =>
                    m.ClassName == targetType.Name
                 && m.Namespace == targetType.Namespace);
                // A principal entity not among the scanned classes, such as one from another
                // assembly, produces no link, and any attribute-based DataSource stays in place.
                if (target == null) continue;

                // find the C# property on the DTO
                var prop = meta.Properties
                    .FirstOrDefault(p => p.Name.Equals(propName, StringComparison.OrdinalIgnoreCase));
                if (prop != null)
                {
                    prop.DataSource = new ExternalDataSource
                    {
                        ServiceName = module,
                        ModelName  = target.ClassName,
                        PropertyName = fk.PrincipalKey.Properties[0].Name,
                        KeyProperty                 = fk.PrincipalKey.Properties[0].Name
                    };
                }
            }
        }
    }

    /// <summary>
    /// Works recursively: generic names drop the backtick arity suffix and nest their arguments.
    /// For example, a List of Dictionary of string and int gives "List&lt;Dictionary&lt;String,
    /// Int32&gt;&gt;", int? gives "Nullable&lt;Int32&gt;", and arrays keep their plain name such as
    /// "Int32[]".
    /// </summary>
    private string GetTypeName(Type type)
    {
        if (type.IsGenericType)
        {
            var genericArgs = string.Join(", ", type.GetGenericArguments().Select(GetTypeName));
            return $"{type.Name.Split('`')[0]}<{genericArgs}>";
        }
        return type.Name;
    }
}
