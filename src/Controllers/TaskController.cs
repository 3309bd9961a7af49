/*
 * Exposes the task service as JSON actions that require a signed-in user, because Authorize is on
 * the class. The reading actions allow GET, which MVC refuses for JSON unless AllowGet is passed.
 * The changing actions accept only POST. The signed-in name scopes counts, listings and new tasks,
 * while the actions that take an id pass only that id on.
 */
using System.Web.Mvc;
using Simple_PM.Models;
using Simple_PM.Services.Task;

namespace Simple_PM.Controllers
{
    [Authorize]
    public class TaskController : Controller
    {
        /// <summary>
        /// Each controller makes its own service, and MVC builds a controller per request, so
        /// requests share no service instance.
        /// </summary>
        private readonly ITaskService taskService = new TaskService();

        public JsonResult GetCategoriesList()
        {
            return Json(taskService.GetCategoriesList(), JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetCategoriesCount()
        {
            return Json(taskService.GetCategoriesCount(User.Identity.Name), JsonRequestBehavior.AllowGet);
        }

        public JsonResult LoadTasks(string filterStatus, string category)
        {
            return Json(taskService.LoadTasks(filterStatus, category, User.Identity.Name), JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetSingleTask(int id)
        {
            return Json(taskService.GetSingleTask(id), JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult AddTask(TaskModel model)
        {
            return Json(taskService.AddTask(model, User.Identity.Name));
        }

        [HttpPost]
        public JsonResult UpdateSingleTask(TaskModel model)
        {
            return Json(taskService.UpdateSingleTask(model));
        }

        [HttpPost]
        public JsonResult CloseTask(int id)
        {
            return Json(taskService.CloseTask(id));
        }

        [HttpPost]
        public JsonResult ReopenTask(int id)
        {
            return Json(taskService.ReopenTask(id));
        }

        [HttpPost]
        public JsonResult DeleteTask(int id)
        {
            return Json(taskService.DeleteTask(id));
        }
    }
}
