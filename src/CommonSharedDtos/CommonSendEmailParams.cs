/*
 * Holds email template parameters built from a host and a path. The constructor strips the scheme
 * from the host, derives an https logo URL on it, and turns the path into an absolute link.
 */
namespace BuildingBlocks.ServiceContracts.CommonSharedDtos;

public class CommonSendEmailParams
{
    public string logo { get; set; }

    public string Title { get; set; }

    public string name { get; set; }

    public string message { get; set; }

    public string link { get; set; }

    public string btnLabel { get; set; } = "Go to link";

    public string footer { get; set; } = "";

    public Guid DefaultEmailTempletId => Guid.Parse("cccfa95f-799d-43c1-8d6f-57b3eb2b3f69");

    public string PlatformName { get; set; } = "Lumora";

    public string host { get; set; }

    public CommonSendEmailParams(string title, string name, string message, string host, string path)
    {
        host = host.Replace("http://", "").Replace("https://", "");
        logo = ("https://" + host + "/assets/images/logo/full-logo.svg").Replace("https:///http://", "https://");

        Title = title;
        this.name = name;
        this.message = message;

        if(Uri.TryCreate(path, UriKind.Absolute, out var uri)
            && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
        {
            link = uri.ToString();
        }
        else
        {
            path = path.StartsWith("/") ? path : $"/{path}";
            link = "https://" + host + path;
        }
        this.host = host;
    }
}
