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

            // Data stores
            "POST   /v1/{site}/data_stores       create     dataStores",
            "GET    /v1/{site}/data_stores       list       dataStores",
            "DELETE /v1/{site}/data_stores       bulkDelete dataStores",
            "DELETE /v1/data_stores              bulkDelete dataStores",
            "GET    /v1/data_stores/{id}         get        dataStores",
            "PUT    /v1/data_stores/{id}         update     dataStores",
            "DELETE /v1/data_stores/{id}         delete     dataStores",
            "POST   /v1/data_stores/{id}/clone   clone      dataStores",

            // Custom fields
            "POST   /v1/{site}/custom_fields     create     customFields",
            "GET    /v1/{site}/custom_fields     list       customFields",
            "DELETE /v1/custom_fields            bulkDelete customFields",
            "GET    /v1/custom_fields/{id}       get        customFields",
            "PUT    /v1/custom_fields/{id}       update     customFields",
            "DELETE /v1/custom_fields/{id}       delete     customFields",
            "POST   /v1/custom_fields/{id}/clone clone      customFields",

            // Leaderboards
            "POST   /v1/{site}/leaderboards      create     leaderboards",
            "GET    /v1/{site}/leaderboards      list       leaderboards",
            "DELETE /v1/leaderboards             bulkDelete leaderboards",
            "GET    /v1/leaderboards/{id}        get        leaderboards",
            "PUT    /v1/leaderboards/{id}        update     leaderboards",
            "DELETE /v1/leaderboards/{id}        delete     leaderboards",
            "POST   /v1/leaderboards/{id}/clone  clone      leaderboards",
            "POST   /v1/leaderboards/{id}/rank   record     leaderboards doc",
            "POST   /v1/leaderboards/{id}/regenerate record leaderboards doc",

            // Media
            "POST   /v1/media                    create     media",
            "GET    /v1/media                    list       media cursor",
            "DELETE /v1/media                    bulkDelete media",
            "GET    /v1/media/keywords           list       mediaKeywords",
            "GET    /v1/media/{mediaId}          get        media mediaId=id",
            "PUT    /v1/media/{mediaId}          update     media mediaId=id",
            "DELETE /v1/media/{mediaId}          delete     media mediaId=id",

            // Notifications, made by the hosted service: loaded as data
            "GET    /v1/{site}/notifications     list       notifications",
            "GET    /v1/notifications/activity/{id} list    notifications id=activityId",
            "GET    /v1/notifications/{id}       get        notifications",
            "POST   /v1/notifications/{id}/clear record     notifications",
            "POST   /v1/notifications/clear      record     notifications",

            // Points
            "POST   /v1/{site}/points            create     points",
            "GET    /v1/{site}/points            list       points",
            "DELETE /v1/points                   bulkDelete points",
            "GET    /v1/points/{id}              get        points",
            "PUT    /v1/points/{id}              update     points",
            "DELETE /v1/points/{id}              delete     points",
            "POST   /v1/points/{id}/clone        clone      points",
            "POST   /v1/points/{id}/image        update     points",
            "POST   /v1/points/{id}/custom_fields fields    points put",
            "PUT    /v1/points/{id}/custom_fields fields    points put",
            "DELETE /v1/points/{id}/custom_fields fields    points delete",
            "POST   /v1/points/{id}/custom_fields/image fields points image",
            "GET    /v1/{site}/points/wallets    list       pointWallets cursor",
            "GET    /v1/points/transactions/{id} list       pointTransactions id=activityId",

            // Users
            "POST   /v1/{site}/users                         create users",
            "GET    /v1/{site}/users                         list   users",
            "GET    /v1/{site}/users/search                  list   users",
            "GET    /v1/users/{id}                           get    users",
            "GET    /v1/{site}/users/{uuid}                  get    users",
            "PUT    /v1/{site}/users/{uuid}                  update users",
            "DELETE /v1/{site}/users/{uuid}                  delete users",
            "POST   /v1/{site}/users/{uuid}/image            update users",
            "POST   /v1/{site}/users/{uuid}/reset            record users",
            "POST   /v1/{site}/users/{uuid}/custom_fields    fields users put",
            "PUT    /v1/{site}/users/{uuid}/custom_fields    fields users put",
            "DELETE /v1/{site}/users/{uuid}/custom_fields    fields users delete",
            "POST   /v1/{site}/users/{uuid}/custom_fields/image fields users image",
            "POST   /v1/{site}/users/blacklist/{uuid}        create blacklist status",
            "GET    /v1/{site}/users/blacklist               list   blacklist",
            "DELETE /v1/{site}/users/blacklist/{uuid}        delete blacklist",
            "GET    /v1/{site}/users/{uuid}/activities       list   activities",
            "GET    /v1/{site}/users/{uuid}/notifications    list   notifications",
            "POST   /v1/{site}/users/{uuid}/notifications/clear record notifications",

            // What the hosted service computes for a user: loaded as data
            "GET    /v1/{site}/users/{uuid}/coupons          list   userCoupons",
            "GET    /v1/{site}/users/{uuid}/coupons/all      list   userAllCoupons one",
            "GET    /v1/{site}/users/{uuid}/kpis             list   userKpis",
            "GET    /v1/{site}/users/{uuid}/leaderboards/{id} get   userLeaderboards",
            "GET    /v1/{site}/users/{uuid}/points/wallets   list   userWallets cursor",
            "GET    /v1/{site}/users/{uuid}/points/transactions/{pointId} list userTransactions cursor",
            "GET    /v1/{site}/users/{uuid}/points/transactions/{pointId}/expired list userExpiredTransactions cursor",
            "GET    /v1/{site}/users/{uuid}/points/transactions/{pointId}/unexpired list userUnexpiredTransactions cursor",
            "GET    /v1/{site}/users/{uuid}/rewards          list   userRewards",
            "GET    /v1/{site}/users/{uuid}/rewards/all      list   userAllRewards one",
            "GET    /v1/{site}/users/{uuid}/rewards/levels   list   userLevels",
            "GET    /v1/{site}/users/{uuid}/rewards/levels/all list userAllLevels one",
            "GET    /v1/{site}/users/{uuid}/rewards/achievements list userAchievements",
            "GET    /v1/{site}/users/{uuid}/rewards/achievements/all list userAllAchievements one",
            "GET    /v1/{site}/users/{uuid}/rewards/missions list   userMissions",
            "GET    /v1/{site}/users/{uuid}/rewards/missions/all list userAllMissions one",
            "GET    /v1/{site}/users/{uuid}/rewards/gifts    list   userGifts",
            "GET    /v1/{site}/users/{uuid}/rewards/gifts/all list  userAllGifts one",

            // Activities
            "POST   /v1/{site}/activities                    create activities",
            "POST   /v2/{site}/activities                    create activities",
            "GET    /v1/{site}/activities                    list   activities",
            "GET    /v1/{site}/activities/{uuid}             list   activities",
            "GET    /v1/activities/{id}                      get    activities",
            "POST   /v1/activities/{id}/reject               record activities",
            "POST   /v1/{site}/activities/reject             record activities bulk",
            "POST   /v1/activities/{id}/bounty/cancel        record activities",
            "POST   /v1/activities/{id}/bounty/award/{uuid}  record activities uuid=-",
            "GET    /v2/activities/{id}/status               get    activityStatus id=activityId",

            // Campaigns
            "POST   /v1/{siteUrl}/campaigns                  create campaigns settings",
            "GET    /v1/{siteUrl}/campaigns                  list   campaigns cursor",
            "GET    /v1/{siteUrl}/campaigns/search           list   campaigns cursor",
            "GET    /v1/campaigns/{campaignId}               get    campaigns campaignId=id",
            "PUT    /v1/campaigns/{campaignId}               update campaigns campaignId=id settings",
            "DELETE /v1/campaigns/{campaignId}               delete campaigns campaignId=id",
            "POST   /v1/campaigns/{campaignId}/publish       record campaigns campaignId=id",
            "POST   /v1/campaigns/{campaignId}/discardChanges record campaigns campaignId=id",
            "POST   /v1/campaigns/{campaignId}/reset         record campaigns campaignId=id",
            "POST   /v1/campaigns/{campaignId}/clone         clone  campaigns campaignId=id",
            "GET    /v1/campaigns/{campaignId}/results       get    campaignResults",

            // Campaign distributions, pages and questions
            "GET    /v1/campaigns/{campaignId}/distributions list   distributions offset",
            "POST   /v1/campaigns/{campaignId}/distributions create distributions settings",
            "GET    /v1/campaigns/distributions/{distributionId} get distributions distributionId=id",
            "PUT    /v1/campaigns/distributions/{distributionId} update distributions distributionId=id settings",
            "DELETE /v1/campaigns/distributions/{distributionId} delete distributions distributionId=id",
            "POST   /v1/campaigns/distributions/{distributionId}/restore restore distributions distributionId=id",
            "POST   /v1/campaigns/distributions/{distributionId}/clone clone distributions distributionId=id",
            "GET    /v1/campaigns/{campaignId}/pages         list   pages offset",
            "POST   /v1/campaigns/{campaignId}/pages         create pages settings",
            "GET    /v1/campaigns/pages/{pageId}             get    pages pageId=id",
            "PUT    /v1/campaigns/pages/{pageId}             update pages pageId=id settings",
            "DELETE /v1/campaigns/pages/{pageId}             delete pages pageId=id",
            "POST   /v1/campaigns/pages/{pageId}/clone       clone  pages pageId=id",
            "GET    /v1/campaigns/{campaignId}/questions     list   questions offset",
            "POST   /v1/campaigns/{campaignId}/questions     create questions settings",
            "GET    /v1/campaigns/questions/{questionId}     get    questions questionId=id",
            "PUT    /v1/campaigns/questions/{questionId}     update questions questionId=id settings",
            "DELETE /v1/campaigns/questions/{questionId}     delete questions questionId=id",
            "POST   /v1/campaigns/questions/{questionId}/clone clone questions questionId=id",

            // Campaign sessions
            "POST   /v1/campaigns/distributions/{distributionId}/sessions start sessions",
            "POST   /v1/campaigns/{campaignId}/preview       start  sessions",
            "GET    /v1/campaigns/distributions/{distributionId}/sessions list sessions cursor",
            "GET    /v1/campaigns/{campaignId}/sessions      list   sessions cursor",
            "GET    /v1/campaigns/distributions/{distributionId}/export/sessions list sessions",
            "GET    /v1/campaigns/{campaignId}/export/sessions list sessions",
            "GET    /v1/campaigns/distributions/sessions/{sessionId} get sessions sessionId=id",
            "DELETE /v1/campaigns/distributions/sessions/{sessionId} delete sessions sessionId=id",
            "POST   /v1/campaigns/distributions/sessions/{sessionId}/pages/next page sessions sessionId=id next",
            "POST   /v1/campaigns/distributions/sessions/{sessionId}/pages/previous page sessions sessionId=id previous",
            "GET    /v1/campaigns/distributions/sessions/{sessionId}/pages/current page sessions sessionId=id current",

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
