/*
 * Base for services; it keeps the HttpClient passed in for subclasses to use.
 */
using Quanevio.Http;

namespace Quanevio.Common.Service
{
    public abstract class AbstractService
    {
        protected HttpClient client;

        public AbstractService(HttpClient client)
        {
            this.client = client;
        }
    }
}
