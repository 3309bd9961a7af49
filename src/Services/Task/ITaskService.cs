/*
 * Declares the task operations that the controller and tests call. Category listing and counting,
 * task listing and adding are scoped by user name. Fetching, updating, closing, reopening and
 * deleting work by id, and every changing operation answers with a bool.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using Simple_PM.Models;

namespace Simple_PM.Services.Task
{
    public interface ITaskService
    {
        List<SelectListItem> GetCategoriesList();
        CategoriesCount GetCategoriesCount(string username);
        List<TaskModel> LoadTasks(string filterStatus, string category, string username);
        bool AddTask(TaskModel model, string username);
        TaskModel GetSingleTask(int intTaskId);
        bool UpdateSingleTask(TaskModel model);
        bool CloseTask(int taskId);
        bool ReopenTask(int taskId);
        bool DeleteTask(int taskId);
    }
}
