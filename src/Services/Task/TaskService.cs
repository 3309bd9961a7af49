/*
 * Runs the task operations for the web layer: listing categories, counting and loading a user's
 * tasks, and adding, editing, closing, reopening and deleting single tasks. Each method opens its
 * own SimplePmEntities in a using block, so tracked entities never outlive the call, and methods
 * that write call SaveChanges before returning. Lists and counts are read from DashboardViews
 * while writes go through TaskLists, and a user name is first turned into a UserId with a lookup
 * on Users. Category numbers 1 to 5, and status 1 meaning closed, are the same in every method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Simple_PM.Models;
using Simple_PM.Services.Task;

namespace Simple_PM.Services.Task
{
    public class TaskService:ITaskService
    {
        #region Get Category List
        /// <summary>
        /// This method will get the list of task categories.
        /// </summary>
        public List<SelectListItem> GetCategoriesList()
        {
            return new List<SelectListItem>
                {
                    new SelectListItem
                        (){ Text = "New Task", Value = "1" } 
                    ,new SelectListItem  
                        (){ Text = "Change Request", Value = "2" }
                    ,new SelectListItem  
                        (){ Text = "Bugs", Value = "3" }
                    ,new SelectListItem  
                        (){ Text = "To Do", Value = "4" }
                    ,new SelectListItem  
                        (){ Text = "Miscellaneous", Value = "5" }
                };
        }
        #endregion


        #region Get Tasks Count
        public CategoriesCount GetCategoriesCount(string username)
        {
            var result = new CategoriesCount();
            using(var db = new SimplePmEntities())
            {
                // If no user has this name, FirstOrDefault returns null and reading UserId throws
                // a NullReferenceException.
                long userId = db.Users.Where(m => m.UserName == username).FirstOrDefault().UserId;
                // Status 1 means closed, so only open tasks are counted. ToList runs one query,
                // and the five counts below filter that list in memory.
                var lstDashboardViews = db.DashboardViews.Where(m => m.UserId == userId && m.TaskStatus != 1).ToList();

                // Example: open rows with CategoryId 1, 1 and 3 give NewFeatureCount 2, BugsCount
                // 1 and 0 for the other three. A row whose CategoryId is outside 1 to 5 is fetched
                // but never counted.
                result.NewFeatureCount = lstDashboardViews.Where(m => m.CategoryId == 1).Count();
                result.ChangeRequestCount = lstDashboardViews.Where(m=>m.CategoryId == 2).Count();
                result.BugsCount = lstDashboardViews.Where(m => m.CategoryId == 3).Count();
                result.TodoCount = lstDashboardViews.Where(m => m.CategoryId == 4).Count();
                result.MiscCount = lstDashboardViews.Where(m => m.CategoryId == 5).Count();
                                          
            }
            return result;
        }
        #endregion

        #region Load Tasks
        /// <summary>
        /// This method will get the tasks of the user, filtered by category and status.
        /// </summary>
        /// <param name="filterStatus">The status filter ("Completed", "Mix" or open tasks otherwise).</param>
        /// <param name="category">The category code to filter on.</param>
        /// <param name="username">The logged in user name.</param>
        public List<TaskModel> LoadTasks(string filterStatus, string category, string username)
        {
            List<TaskModel> lstResult = new List<TaskModel>();
           

            using(var db = new SimplePmEntities())
            {
                List<DashboardView> lstTasks = new List<DashboardView>();
                // Uses the same name lookup as GetCategoriesCount, and throws the same exception
                // when the name is unknown.
                long userId = db.Users.Where(m => m.UserName == username).FirstOrDefault().UserId;
                

                // Loads every row for the user; the category and status filters below then narrow
                // this list in memory.
                lstTasks = db.DashboardViews.Where(m => m.UserId == userId).ToList();


                // Any other code, including null, matches no branch and keeps tasks from every
                // category.
                if (category == "NF")
                {
                    lstTasks = lstTasks.Where(m => m.CategoryId == 1).ToList();
                   
                }
                else if (category == "CR")
                {
                    lstTasks = lstTasks.Where(m => m.CategoryId == 2).ToList();
                }
                else if (category == "BUG")
                {
                    lstTasks = lstTasks.Where(m => m.CategoryId == 3).ToList();
                }
                else if (category == "TODO")
                {
                    lstTasks = lstTasks.Where(m => m.CategoryId == 4).ToList();
                }
                else if (category == "MISC")
                {
                    lstTasks = lstTasks.Where(m => m.CategoryId == 5).ToList();
                }



                // Completed keeps only status-1 rows and sorts them by newest completion first;
                // the other branches apply no ordering.
                if (filterStatus == "Completed")
                {
                    lstTasks = lstTasks.Where(m => m.TaskStatus == 1).ToList();
                    lstTasks = lstTasks.OrderByDescending(m => m.DateCompleted).ToList();
                    
                }
                else if (filterStatus == "Mix")
                {
                    // Mix keeps open and completed tasks alike.
                }
                else
                {
                    // Any value other than Completed or Mix, including null, falls through to here
                    // and keeps only open tasks.
                    lstTasks = lstTasks.Where(m => m.TaskStatus != 1).ToList();
                }



                foreach(DashboardView dv in lstTasks)
                {
                    // A completed task shows its short date and short time in the current culture,
                    // joined by a space. An open task has no DateCompleted, and ToString on an
                    // empty Nullable gives empty text.
                    if(dv.DateCompleted != null)
                    {
                        lstResult.Add(new TaskModel
                            {
                                TaskId = dv.TaskId,
                                TaskTitle = dv.TaskTitle,
                                CategoryId = dv.CategoryId,
                                TaskStatus = dv.TaskStatus,
                                TaskCompleted = dv.DateCompleted.Value.ToShortDateString() + " " + dv.DateCompleted.Value.ToShortTimeString()
                                
                            });

                            
                    }
                    else
                    {
                        lstResult.Add(new TaskModel
                            {
                                TaskId = dv.TaskId,
                                TaskTitle = dv.TaskTitle,
                                CategoryId = dv.CategoryId,
                                TaskStatus = dv.TaskStatus,
                                TaskCompleted = dv.DateCompleted.ToString()
                            });
                    }
                }

                    
            }

            return lstResult;

           
  
        }
        #endregion

        #region Add Task
        public bool AddTask(TaskModel model, string username)
        {
            bool blnResult = false;
            using(var db = new SimplePmEntities())
            {
                // Throws when the user name is unknown, the same as the lookups above.
                long userId = db.Users.Where(m => m.UserName == username).FirstOrDefault().UserId;

                // TaskStatus and DateCompleted keep their defaults of 0 and null, so the new task
                // counts as open in LoadTasks and GetCategoriesCount.
                db.TaskLists.AddObject(new TaskList
                    {
                        CategoryId = model.CategoryId,
                        TaskTitle = model.TaskTitle,
                        UserId = userId
                    });

                // If SaveChanges throws, the exception leaves the method; reaching the next line
                // means the insert succeeded.
                db.SaveChanges();
                blnResult = true;
            }

            return blnResult;
        }
        #endregion

        #region Get Single Task
        /// <summary>
        /// Looks the task up by id alone and copies its title, id and category. The status and
        /// completion date are not filled in.
        /// </summary>
        public TaskModel GetSingleTask(int intTaskId)
        {
            var result = new TaskModel();

            using(var db = new SimplePmEntities())
            {
                // intTaskId is widened to long for the comparison with TaskId.
                var task = db.TaskLists.Where(m => m.TaskId == intTaskId).FirstOrDefault();
                // Returning inside the using block still disposes the context; callers get null
                // for an unknown id.
                if (task == null) return null;
                result.TaskTitle = task.TaskTitle;
                result.TaskId = task.TaskId;
                result.CategoryId = task.CategoryId;
                
              
            }

            return result;
        }
        #endregion

        #region Update Single Task
        public bool UpdateSingleTask(TaskModel model)
        {
            bool blnResult = false;

            using(var db = new SimplePmEntities())
            {
                // Loads the tracked row so only the title and category change; the status and
                // completion date stay as they are stored.
                var task = db.TaskLists.Where(m => m.TaskId == model.TaskId).FirstOrDefault();
                if (task == null) return false;
                task.TaskTitle = model.TaskTitle;
                task.CategoryId = model.CategoryId;

                db.SaveChanges();
                blnResult = true;
            }

            return blnResult;
        }
        #endregion

        #region Close Task
        public bool CloseTask(int taskId)
        {
            bool blnResult = false;

            using (var db = new SimplePmEntities())
            {
                var task = db.TaskLists.Where(m => m.TaskId == taskId).FirstOrDefault();
                if (task == null) return false;
                // Closes the task and stamps it with the local clock of the machine running this
                // code. LoadTasks reads this pair of values to show a task as completed, with its
                // date.
                task.TaskStatus = 1;
                task.DateCompleted = DateTime.Now;

                db.SaveChanges();
                blnResult = true;
            }

            return blnResult;
        }
        #endregion

        #region Reopen Task
        public bool ReopenTask(int taskId)
        {
            bool blnResult = false;

            using(var db = new SimplePmEntities())
            {
                var task = db.TaskLists.Where(m => m.TaskId == taskId).FirstOrDefault();
                if (task == null) return false;
                // Reverses CloseTask: status 0 makes the task open again, and the cleared date
                // means LoadTasks shows no completion text.
                task.TaskStatus = 0;
                task.DateCompleted = null;
                db.SaveChanges();
                blnResult = true;
            }
            return blnResult;
        }
        #endregion

        #region Delete Task
        public bool DeleteTask(int taskId)
        {
            bool blnResult = false;

            using(var db = new SimplePmEntities())
            {
                var task = db.TaskLists.Where(m => m.TaskId == taskId).FirstOrDefault();
                if (task == null) return false;
                // DeleteObject only marks the row as deleted in the context; SaveChanges then
                // sends the delete to the database.
                db.TaskLists.DeleteObject(task);
                db.SaveChanges();
                blnResult = true;
            }

            return blnResult;
        }
        #endregion
    }
}
