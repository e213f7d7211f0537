// For the files that have no usings of their own (CQRSHelpers/CqrsLookupExtensions.cs).
global using System.Reflection;
global using BuildingBlocks.ServiceContracts.MapperExtensions;
global using Microsoft.AspNetCore.Builder;
global using Microsoft.Extensions.DependencyInjection;
