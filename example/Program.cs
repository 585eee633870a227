// Example: runs a few calls against the API at the given base URL, e.g. the stand-in in stubs/.
//   dotnet run --project example -- http://127.0.0.1:5080/ KEY SECRET
using System;
using System.Collections.Generic;
using Quanevio;

public static class Program
{
    public static void Main(string[] args)
    {
        var client = new QuanevioClient(new ClientConfiguration
        {
            ServerBaseUrl = args[0],
            PublicKey = args[1],
            PrivateKey = args[2]
        });
        Console.WriteLine("API version: " + client.GetApiVersion);

        var webhook = client.Webhooks.NewWebhookRequestData();
        webhook.Name = "Example hook";
        webhook.EndpointUrl = "http://127.0.0.1:9/hook";
        webhook.Events = new List<string> { "user.created" };
        var created = client.Webhooks.Create(webhook);
        var read = client.Webhooks.Get(created.Id);
        Console.WriteLine("Webhook " + read.Id + ": " + read.Name + " -> " + read.EndpointUrl);

        foreach (var behaviour in client.Behaviours.GetBehaviours("site1"))
        {
            Console.WriteLine("Behaviour " + behaviour.Id + ": " + behaviour.Name);
        }
        foreach (var reward in client.Rewards.GetRewards("site1"))
        {
            Console.WriteLine("Reward " + reward.Id + ": " + reward.Name + " (" + reward.Attrs.Type + ")");
        }
    }
}
