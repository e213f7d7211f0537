/*
 * Hosts GrpcStructureController in a test web application and checks its JSON answers for models,
 * services and a single service, then runs the console inspectors. StartAsync starts the host with
 * a scoped StructureDb registered as IDbContext and the controller's assembly added. GetAsync
 * reads one answer from api/grpc-structure. The Models namespace holds the classes the model scan
 * finds under this test assembly's module name.
 */
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;
using BuildingBlocks.Core.Persistence.EfCore;
using BuildingBlocks.EFCore;
using BuildingBlocks.GrpcStructureDemo.Models;
using BuildingBlocks.ServiceContracts.AttrsHelpers;
using BuildingBlocks.ServiceContracts.Tests.Models;
using BuildingBlocks.StructureDemo;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using ProtoBuf;

namespace BuildingBlocks.ServiceContracts.Tests.Models
{
    /// <summary>
    /// The protobuf message name is "OrderMessage", and the class as a whole is linked to the Crm
    /// Customer model with no property or key.
    /// </summary>
    [ProtoContract, ProtoModel("OrderMessage"), ExternalDataSource("Crm", "Customer")]
    public class Order
    {
        [ProtoMember(1)] public Guid Id { get; set; }
        /// <summary>
        /// At property level the source also names Name and the Id key, which the answer gives as
        /// "Crm/Customer/Name/Id".
        /// </summary>
        [ProtoMember(2), ExternalDataSource("Crm", "Customer", "Name", "Id")] public Guid CustomerId { get; set; }
        /// <summary>
        /// Without ProtoMember this property's proto tag is null in the answer.
        /// </summary>
        public List<OrderLine> Lines { get; set; } = new();
    }

    public class OrderLine
    {
        public Guid Id { get; set; }
        public Guid OrderId { get; set; }
        /// <summary>
        /// This navigation makes OrderId an EF foreign key, which the scan reports as pointing at
        /// Order.Id in this module.
        /// </summary>
        public Order Order { get; set; }
        /// <summary>
        /// ProductId has no attribute or navigation here, yet the answer gives it
        /// Catalog/Product/Id/Id.
        /// </summary>
        public Guid ProductId { get; set; }
    }
}

namespace BuildingBlocks.ServiceContracts.Tests
{
    public class StructureControllerTests
    {
        /// <summary> The scan takes the loaded assemblies whose name starts with the module: this one. </summary>
        private const string Module = "BuildingBlocks.ServiceContracts.Tests";

        private class StructureDb(DbContextOptions options) : EfDbContextBase(options, null)
        {
            /// <summary>
            /// The Order set brings Order and, through Lines, OrderLine into the EF model with the
            /// OrderId foreign key.
            /// </summary>
            public DbSet<Order> Orders => Set<Order>();
        }

        private class Answer
        {
            public List<ModelMetadata> Models { get; set; }
            public List<ServiceDescription> Services { get; set; }
            public ServiceDescription Service { get; set; }
        }

        /// <summary>
        /// Web defaults match the answer's camelCase names regardless of case.
        /// </summary>
        private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web)
            { PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate };

        private static async Task<(WebApplication App, HttpClient Http)> StartAsync()
        {
            // the service listing scans loaded assemblies: the example's, which holds the Orders service base
            _ = typeof(Example.Grpc.Orders.OrdersBase).Assembly;
            var (app, address) = await WebAndGrpcTests.StartAsync(HttpProtocols.Http1, s => s
                .AddScoped<IDbContext>(_ => new StructureDb(new DbContextOptionsBuilder().UseSqlite("Data Source=:memory:").Options))
                .AddControllers().AddApplicationPart(typeof(GrpcStructureController).Assembly), a => a.MapControllers());
            return (app, new HttpClient { BaseAddress = new Uri(address) });
        }

        private static async Task<Answer> GetAsync(HttpClient http, string path) =>
            JsonSerializer.Deserialize<Answer>(await http.GetStringAsync("api/grpc-structure/" + path), Json);

        private static string Source(ModelMetadata model, string property) =>
            model.Properties.Single(p => p.Name == property).DataSource is { } s
                ? $"{s.ServiceName}/{s.ModelName}/{s.PropertyName}/{s.KeyProperty}" : null;

        [Fact]
        public async Task Models_of_a_module_come_with_properties_proto_tags_and_data_sources()
        {
            var (app, http) = await StartAsync();
            await using var _ = app;
            var models = (await GetAsync(http, $"models/{Module}")).Models;

            var order = models.Single(m => m.ClassName == nameof(Order));
            var line = models.Single(m => m.ClassName == nameof(OrderLine));
            Assert.Equal("OrderMessage", order.ProtoMessageName);
            // Properties come in declaration order with short type names such as List<OrderLine>.
            Assert.Equal([("Id", "Guid", 1), ("CustomerId", "Guid", 2), ("Lines", "List<OrderLine>", (int?)null)],
                order.Properties.Select(p => (p.Name, p.Type, p.ProtoTag)));
            // A class-level source with no property or key prints as "Crm/Customer//".
            Assert.Equal("Crm/Customer//", order.ClassDataSources.Select(s => $"{s.ServiceName}/{s.ModelName}/{s.PropertyName}/{s.KeyProperty}").Single());
            Assert.Equal("Crm/Customer/Name/Id", Source(order, "CustomerId"));
            // the EF foreign key names the module the scan was given (it named "Constants.ModuleName")
            Assert.Equal($"{Module}/Order/Id/Id", Source(line, "OrderId"));
            Assert.Equal("Catalog/Product/Id/Id", Source(line, "ProductId"));
        }

        [Fact]
        public async Task Services_of_a_module_are_its_generated_service_bases_with_their_methods()
        {
            var (app, http) = await StartAsync();
            await using var _ = app;

            // The path starts with a module prefix, and OrdersBase found under "Example" lists its
            // two methods.
            var orders = (await GetAsync(http, "Example/services")).Services.Single(s => s.Name == "OrdersBase");
            Assert.Equal("Example.Grpc", orders.Namespace);
            Assert.Equal(["GetOrder", "ListOrders"], orders.Methods);
        }

        [Fact]
        public async Task One_service_is_described_by_its_name_or_answered_404()
        {
            var (app, http) = await StartAsync();
            await using var _ = app;

            // The lowercase name without the Base suffix still finds OrdersBase, while an unknown
            // name answers 404.
            var orders = (await GetAsync(http, "services/orders")).Service;
            Assert.Equal(("OrdersBase", "Example.Grpc"), (orders.Name, orders.Namespace));
            Assert.Equal(["GetOrder", "ListOrders"], orders.Methods);
            Assert.Equal(HttpStatusCode.NotFound, (await http.GetAsync("api/grpc-structure/services/Invoices")).StatusCode);
        }

        [Fact]
        public void Inspectors_load_the_protobuf_assembly_by_name_and_print_none_of_its_namespaces()
        {
            var output = new StringWriter();
            var console = Console.Out;
            // Console output is captured, then restored in finally so later tests write to the
            // real console again.
            Console.SetOut(output);
            try
            {
                AssemblyInspector.InspectAssembly();
                ModelsInspector.InspectModels();
            }
            finally
            {
                Console.SetOut(console);
            }
            // App.Grpc.Protobuf holds App.Grpc.Protobuf.Common.v1.DTO alone, outside both inspectors' namespaces
            Assert.DoesNotContain("App.Grpc.Protobuf", output.ToString());
        }
    }
}
