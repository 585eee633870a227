// The stand-in API's route table: one line per URI template that the client's services use, copied
// from their URI constants, each naming the generic action of StandInServer that answers it.
namespace StandInApi
{
    public partial class StandInServer
    {
        private static readonly string[] Table =
        {
            // Webhooks
            "POST   /v1/webhooks                 create     webhooks",
            "GET    /v1/webhooks                 list       webhooks cursor",
            "DELETE /v1/webhooks                 bulkDelete webhooks",
            "GET    /v1/webhooks/{id}            get        webhooks",
            "PUT    /v1/webhooks/{id}            update     webhooks",
            "DELETE /v1/webhooks/{id}            delete     webhooks",

            // Site data that no client call creates
            "GET    /v1/sites/{site}             get        sites site=url",
            "GET    /v1/{site}/analytics         list       analytics one",
            "GET    /v1/{site}/behaviours        list       behaviours",
            "GET    /v1/{site}/languages         list       languages",
            "GET    /v1/{site}/rewards           list       rewards",
            "GET    /v1/{site}/coupons           list       coupons",
            "GET    /v1/{site}/kpis              list       kpis",
            "GET    /v1/{site}/kpis/{uuid}       list       kpiStates",
            "GET    /v1/kpis/{id}/states         list       kpiStates id=kpiId",
            "GET    /v1/kpis/{id}/targets        list       kpiTargets id=kpiId",

            // Tags
            "POST   /v1/{site}/tags              create     tags",
            "GET    /v1/{site}/tags              list       tags",
            "GET    /v1/{site}/tags/{tagTag}     get        tags tagTag=tag",
            "PUT    /v1/{site}/tags/{tagTag}     update     tags tagTag=tag",
            "DELETE /v1/{site}/tags/{tagTag}     delete     tags tagTag=tag",
        };
    }
}
