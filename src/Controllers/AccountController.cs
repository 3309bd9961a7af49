/*
 * Handles account sign-up over JSON. Invalid input returns the list of validation messages.
 * Otherwise it stores a new User holding only the user name and signs that name in with a
 * non-persistent cookie.
 */
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using Simple_PM.Models;

namespace Simple_PM.Controllers
{
    public class AccountController : Controller
    {
        [HttpPost]
        public JsonResult Register(RegisterModel model)
        {
            if (!ModelState.IsValid)
                return Json(ModelState.Values.SelectMany(m => m.Errors).Select(e => e.ErrorMessage));

            using (var db = new SimplePmEntities())
            {
                db.Users.AddObject(new User { UserName = model.UserName });
                db.SaveChanges();
            }
            FormsAuthentication.SetAuthCookie(model.UserName, false);
            return Json(new { success = true });
        }
    }
}
