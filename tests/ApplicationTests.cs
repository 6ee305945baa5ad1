/*
 * Checks the MVC application's route table and global error filter in process, with no web server.
 * FakeRequest and FakeContext provide only the members these tests touch. Route registers the
 * application's routes and matches one app-relative path against them. The error test takes its
 * route data from Route, then passes an exception straight to the registered filter.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using MenuRazor.Controllers;
using Xunit;

namespace MenuRazor.Tests
{
    public class ApplicationTests
    {
        private class FakeRequest : HttpRequestBase
        {
            /// <summary>
            /// App-relative path such as "~/" that routing matches against; set it before routing
            /// reads the request.
            /// </summary>
            public string RelativePath;

            public override string AppRelativeCurrentExecutionFilePath
            {
                get { return RelativePath; }
            }

            public override string PathInfo
            {
                // Routing appends PathInfo to the app-relative path, so an empty value means the
                // match depends only on RelativePath.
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

            public override HttpResponseBase Response
            {
                // Each read gives a new response that writes to TextWriter.Null, so anything
                // written during error handling is discarded.
                get { return new HttpResponseWrapper(new HttpResponse(TextWriter.Null)); }
            }

            public override bool IsCustomErrorEnabled
            {
                get { return true; }
            }
        }

        private static RouteData Route(string path)
        {
            // A new collection on every call keeps route registrations from piling up across
            // tests; GetRouteData returns null when no route matches.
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

        [Fact]
        public void UnhandledErrorRendersTheSharedErrorView()
        {
            GlobalFilterCollection filters = new GlobalFilterCollection();
            MvcApplication.RegisterGlobalFilters(filters);
            ControllerContext controller = new ControllerContext(new FakeContext(), Route("~/"), new HomeController());
            ExceptionContext context = new ExceptionContext(controller, new Exception());
            ((IExceptionFilter)filters.Single().Instance).OnException(context);
            Assert.Equal("Error", ((ViewResult)context.Result).ViewName);
        }
    }
}
