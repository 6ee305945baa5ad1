using System.Web.Mvc;
using System.Web.Routing;

namespace MenuRazor
{
    // Note: For instructions on enabling IIS6 or IIS7 classic mode, 
    // visit http://go.microsoft.com/?LinkId=9394801

    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            // Unhandled exceptions in any action render the shared Error view when custom errors
            // are enabled.
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // Must stay ahead of MapRoute. Routes match in order, so .axd handler requests never
            // reach a controller.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // An empty URL resolves to Home/Index, and id may be omitted.
            routes.MapRoute(
                "Default", // Рoute name
                "{controller}/{action}/{id}", // URL with parameters
                new { controller = "Home", action = "Index", id = UrlParameter.Optional } // Параметры по умолчанию
            );
        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
        }
    }
}
