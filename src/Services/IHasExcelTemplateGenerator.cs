/*
 * Declares one asynchronous operation that writes its output into a stream the caller provides.
 */
using System.IO;
using System.Threading.Tasks;

namespace BuildingBlocks.ServiceContracts.Services;

public interface IHasExcelTemplateGenerator
{
    Task WriteExcelTemplateAsync(Stream stream);
}
