/*
 * Builds a fixed two-level menu tree in code and passes it, with a welcome message, to the Index
 * view through ViewBag; About only renders its own view.
 */
using System.Web.Mvc;
using MenuRazor.Models;

namespace MenuRazor.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewBag.Message = "Welcome to ASP.NET MVC!";
            // Collection initializers call Add on each Menu list; Item 2 sets no Children, so its
            // Children stays null and a view walking the tree must check for that.
            Menu menu = new Menu() { 
                new MenuItem() {Text="Item 1", Children= 
                    new Menu() { 
                        new MenuItem() {
                            Text = "Item 1.1",
                        }, 
                        new MenuItem(){
                            Text = "Item 1.2",
                        },
                        new MenuItem(){
                            Text = "Item 1.3",
                        }, 
                    }
                }, 
                new MenuItem() { Text="Item 2"}, 
                new MenuItem() {Text="Item 3", Children=
                    new Menu(){
                        new MenuItem() {Text = "Item 3.1"},
                        new MenuItem() {Text = "Item 3.2"},
                        new MenuItem() {Text = "Item 3.3"},
                    }
                },
            };
            ViewBag.Menu = menu;
            return View();
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
