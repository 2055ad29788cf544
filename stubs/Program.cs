// Stand-ins on this machine for the two SOAP services the library calls, at the addresses
// of its string table (one port for both):
// - BKRegistration, the licence server: always refuses, "0" for every Registration and
//   CheckLicense; CheckUpdates answers "0" (no newer version).
// - MSad, the directory (tenant) lookup: GetTen answers the domain part of Email1.
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using ServiceReference;
using ServiceReference1;
using SoapCore;

public class Program
{
    public static void Main()
    {
        Build().Run();
    }

    public static WebApplication Build()
    {
        Uri registration = new BKRegClient().Endpoint.Address.Uri;
        WebApplicationBuilder builder = WebApplication.CreateBuilder();
        builder.Services.AddSoapCore();
        builder.Services.AddSingleton<BKReg, RegistrationStandIn>();
        builder.Services.AddSingleton<MSad, TenantStandIn>();
        WebApplication app = builder.Build();
        app.Urls.Add(registration.GetLeftPart(UriPartial.Authority));
        ((IApplicationBuilder)app).UseSoapEndpoint<BKReg>(registration.AbsolutePath, new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
        ((IApplicationBuilder)app).UseSoapEndpoint<MSad>("/MSad.svc", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
        return app;
    }
}

public class RegistrationStandIn : BKReg
{
    public Task<RegistrationResponse> RegistrationAsync(RegistrationRequest request)
    {
        return Task.FromResult(new RegistrationResponse { response = "0" });
    }

    public Task<CheckLicenseResponse> CheckLicenseAsync(CheckLicenseRequest request)
    {
        return Task.FromResult(new CheckLicenseResponse { response = "0" });
    }

    public Task<CheckUpdatesResponse> CheckUpdatesAsync(CheckUpdatesRequest request)
    {
        return Task.FromResult(new CheckUpdatesResponse { response = "0" });
    }
}

public class TenantStandIn : MSad
{
    public Task<GetTenResponse> GetTenAsync(GetTenRequest request)
    {
        string email = request.request.Email1;
        return Task.FromResult(new GetTenResponse { response = email.Substring(email.IndexOf('@') + 1) });
    }
}
