/*
 * Plain data shapes that the structure scan fills and returns, plus the shape of the
 * crossServiceRelations.json file. ModelMetadata holds one scanned class, with its
 * PropertyMetadata list and its class-level ExternalDataSource entries. A property's DataSource
 * links it to a model in the same or another service. CrossServiceConfig is what MetadataExtractor
 * deserializes from that file. Each RelationEntry maps a source Namespace/Class/Property to a
 * target service model and key. Each RelatedProtoService supplies a ProtoPattern used to rename
 * matching proto message names.
 */
using BuildingBlocks.ServiceContracts.AttrsHelpers;
using ProtoBuf;

namespace BuildingBlocks.GrpcStructureDemo.Models;

public class ModelPropertyDescription
{
    public string PropertyName { get; set; } = string.Empty;
    public string Type { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public bool IsKey { get; set; }
    public bool IsRequired { get; set; }
}

public class ModelMetadata
{
    public string? ClassName { get; set; }
    public string? Namespace { get; set; }
    public string? ProtoMessageName { get; set; }
    /// <summary>
    /// Both lists are getter-only and start empty, so they are never null; callers add entries
    /// rather than replacing the list.
    /// </summary>
    public List<PropertyMetadata> Properties { get; } = new();
    public List<ExternalDataSource> ClassDataSources { get; } = new();
}

/// <summary>
/// Describes one generated gRPC service base: its name, namespace and the methods it declares.
/// </summary>
public class ServiceDescription
{
    public string? Name { get; set; }
    public string? Namespace { get; set; }
    public List<string> Methods { get; set; } = new();
}

public class PropertyMetadata
{
    public string? Name { get; set; }
    public string? Type { get; set; }
    /// <summary>
    /// Stays null when the property has no ProtoMember attribute.
    /// </summary>
    public int? ProtoTag { get; set; }
    public ExternalDataSource? DataSource { get; set; }
}

public class ExternalDataSource
{
    public string? ServiceName { get; set; }
    public string? ModelName { get; set; }
    public string? PropertyName { get; set; }
    public string? KeyProperty { get; set; }
}

public class CrossServiceConfig
{
    public List<RelationEntry> CrossServiceRelations { get; set; } = new();
    public List<RelatedProtoService> ProtoServices { get; set; } = new();
}

public class RelatedProtoService
{
    public string ServiceName { get; set; } = string.Empty;
    public string ModelName { get; set; } = string.Empty;
    public string Namespace { get; set; } = string.Empty;
    /// <summary>
    /// Used as a .NET regular expression, and it matches anywhere in the name unless the pattern is
    /// anchored.
    /// </summary>
    public string ProtoPattern { get; set; } = string.Empty;
    public string ClientSuffix { get; set; } = string.Empty;
}

public class RelationEntry
{
    public SourceDescriptor Source { get; set; } = new();
    public TargetDescriptor Target { get; set; } = new();
    /// <summary>
    /// When true, the entry applies to every scanned property whose name equals Source.Property,
    /// ignoring case, whatever its Source.Namespace and Source.Class.
    /// </summary>
    public bool ApplyToAllPropertiesWithSameName { get; set; }
}

public class SourceDescriptor
{
    public string Namespace { get; set; } = "";
    public string Class { get; set; } = "";
    public string Property { get; set; } = "";
}

public class TargetDescriptor
{
    public string ServiceName { get; set; } = "";
    public string ModelName { get; set; } = "";
    public string KeyProperty { get; set; } = "";
}
