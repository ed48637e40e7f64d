// Asks the service a few things as a caller would and prints what comes back.
// Usage: Example.exe <baseUrl> [identityServer clientId secret]
using System;
using System.Collections.Generic;
using ZENDADOR.Client;
using ZENDADOR.Client.Settings;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Only one argument (the base URL) or four (the base URL plus three authentication
            // values) are accepted. Any other count, including none, prints the usage and exits
            // with code 2 before args[0] is read.
            if (args.Length != 1 && args.Length != 4)
            {
                Console.Error.WriteLine("usage: Example.exe <baseUrl> [identityServer clientId secret]");
                Environment.Exit(2);
            }
            string baseUrl = args[0];
            // Authentication runs before any client is built, so every request below comes after
            // it. Object is only the type argument needed to reach the static method.
            if (args.Length == 4)
                ZENDADORClientBase<object>.Authenticate(args[1], args[2], args[3]);

            // One filter serves the OEE, team and amount clients, with the places sent as one
            // comma-separated string.
            var filter = new DataFilter(period: "Today", prodplaceIds: "1,2");
            // P0 prints a fraction as a whole percentage, so an OEE of 0.853 shows as 85 %, with
            // spacing depending on culture.
            foreach (var oee in new OEEClient(baseUrl, filter).Get().Data)
                Console.WriteLine($"OEE of place {oee.ProdPlace_Id}: {oee.OEE:P0} (availability {oee.Availability:P0}, performance {oee.Performance:P0}, quality {oee.Quality:P0})");

            foreach (var team in new TeamInfoClient(baseUrl, filter).Get().Data)
                Console.WriteLine($"Team of place {team.ProdPlace_Id}: {team.TeamName} ({team.TeamNumber})");

            // Only the first row is read and printed as the amount of every place in the filter;
            // an empty Data would fail at the index.
            var amount = new AmountClient(baseUrl, filter, group: true).Get().Data[0];
            Console.WriteLine($"Amount of places {filter.ProdPlaceIds}: {amount.TotalProducedAmount} {amount.Units} ({amount.ApprovedAmount} approved, {amount.ScrappedAmount} scrapped)");

            foreach (var site in new FactoryStructureClient(baseUrl).Get().Data)
                Console.WriteLine($"Site {site.Site_Id} {site.Name}: {site.Departments.Count} department(s)");

            foreach (var setting in new SettingsClient(baseUrl, new List<int> { 4, 9 }).Get().Data)
                Console.WriteLine($"Setting {setting.SubjectId} {setting.SubjectName} = {setting.Value}");
            Console.WriteLine($"Setting 4 as a boolean: {new BooleanSettingClient(baseUrl, 4).Get().Data}");

            Console.WriteLine($"Service version {new ZENDADORVersionClient(baseUrl).ZENDADORVersion}");
        }
    }
}
