using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Xunit;

namespace MenuRazor.Tests
{
    public class RoutingTests
    {
        private class FakeRequest : HttpRequestBase
        {
            public string RelativePath;

            public override string AppRelativeCurrentExecutionFilePath
            {
                get { return RelativePath; }
            }

            public override string PathInfo
            {
                get { return ""; }
            }
        }

        private class FakeContext : HttpContextBase
        {
            public HttpRequestBase CurrentRequest;

            public override HttpRequestBase Request
            {
                get { return CurrentRequest; }
            }
        }

        private static RouteData Route(string path)
        {
            RouteCollection routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            return routes.GetRouteData(new FakeContext() { CurrentRequest = new FakeRequest() { RelativePath = path } });
        }

        [Fact]
        public void EmptyUrlGoesToHomeIndexWithoutId()
        {
            RouteData data = Route("~/");
            Assert.Equal("Home", data.Values["controller"]);
            Assert.Equal("Index", data.Values["action"]);
            Assert.Same(UrlParameter.Optional, data.Values["id"]);
        }

        [Fact]
        public void AxdRequestIsStoppedBeforeAnyController()
        {
            Assert.IsType<StopRoutingHandler>(Route("~/WebResource.axd").RouteHandler);
        }
    }
}
