/*
 * Exercises TaskService end to end against the database: the category list, per-user counts,
 * adding, fetching, updating, closing, reopening and deleting. Helpers add tasks and read back ids
 * and titles through the service itself. As the tests use them, category ids 1, 2, 3 and 5 pair
 * with the filter codes NF, CR, BUG and MISC.
 */
using System;
using System.IO;
using System.Linq;
using Simple_PM.Models;
using Simple_PM.Services.Task;
using Xunit;

namespace Simple_PM.Tests
{
    // Each test runs TaskService on a fresh SQLite database made from the shipped schema script.
    public class TaskServiceTests
    {
        readonly ITaskService service = new TaskService();

        public TaskServiceTests()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            // Removing the old file gives each test an empty store. File.Delete stays silent when
            // no file exists yet.
            File.Delete(Path.Combine(dir, "SimplePm.db"));
            using (var db = new SimplePmEntities())
            {
                // The whole schema script runs as one store command before any entity is saved.
                db.ExecuteStoreCommand(File.ReadAllText(Path.Combine(dir, "SimplePm.sql")));
                // Two users let tests check that one user's tasks stay out of the other's lists
                // and counts.
                db.Users.AddObject(new User { UserName = "ann" });
                db.Users.AddObject(new User { UserName = "bob" });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Finds the new task's id by listing all of the user's tasks with Mix, which includes
        /// closed ones, and taking the last. This relies on that list ending with the newest task.
        /// </summary>
        int Add(string title, long categoryId, string username = "ann")
        {
            service.AddTask(new TaskModel { TaskTitle = title, CategoryId = categoryId }, username);
            return (int)service.LoadTasks("Mix", "", username).Last().TaskId;
        }

        /// <summary>
        /// These tests use an empty status to mean open tasks only, and an empty category to mean
        /// every category.
        /// </summary>
        string[] Titles(string filterStatus, string category)
        {
            return service.LoadTasks(filterStatus, category, "ann").Select(t => t.TaskTitle).ToArray();
        }

        [Fact]
        public void CategoriesListMatchesTheCategoriesTable()
        {
            using (var db = new SimplePmEntities())
                Assert.Equal(db.Categories.ToList().Select(c => c.CategoryId + " " + c.CategoryName), service.GetCategoriesList().Select(i => i.Value + " " + i.Text));
        }

        [Fact]
        public void AddedTaskListsAsOpenUnderItsCategory()
        {
            Add("bug", 3);
            Assert.Equal(new[] { "bug" }, Titles("", "BUG"));
            Assert.Empty(Titles("", "NF"));
        }

        [Fact]
        public void CountsOpenTasksPerCategoryOfTheUser()
        {
            // Worked count for ann: a and b in category 1 and c in 3. Bob's task in 4 is not hers,
            // and e in 5 is closed. That gives 2, 0, 1, 0, 0.
            Add("a", 1); Add("b", 1); Add("c", 3); Add("d", 4, "bob");
            service.CloseTask(Add("e", 5));
            var c = service.GetCategoriesCount("ann");
            Assert.Equal(new[] { 2, 0, 1, 0, 0 }, new[] { c.NewFeatureCount, c.ChangeRequestCount, c.BugsCount, c.TodoCount, c.MiscCount });
        }

        [Fact]
        public void GetsOneTask()
        {
            Add("first", 1);
            // Adding a first task makes the fetched id differ from the first row, so the test
            // shows the lookup goes by id.
            var task = service.GetSingleTask(Add("second", 2));
            Assert.Equal("second 2", task.TaskTitle + " " + task.CategoryId);
        }

        [Fact]
        public void UpdatesTitleAndCategory()
        {
            var id = Add("draft", 1);
            service.UpdateSingleTask(new TaskModel { TaskId = id, TaskTitle = "final", CategoryId = 4 });
            var task = service.GetSingleTask(id);
            Assert.Equal("final 4", task.TaskTitle + " " + task.CategoryId);
        }

        [Fact]
        public void ClosedTaskListsUnderCompletedWithItsTime()
        {
            var before = DateTime.Now.AddMinutes(-1);
            service.CloseTask(Add("done", 2));
            var task = Assert.Single(service.LoadTasks("Completed", "CR", "ann"));
            Assert.Equal(1, task.TaskStatus);
            // TaskCompleted is text, so it is parsed back and must lie between a minute before the
            // close and now.
            Assert.InRange(DateTime.Parse(task.TaskCompleted), before, DateTime.Now);
            Assert.Empty(Titles("", ""));
        }

        [Fact]
        public void ReopenedTaskIsOpenAgain()
        {
            var id = Add("again", 5);
            service.CloseTask(id);
            service.ReopenTask(id);
            Assert.Equal(new[] { "again" }, Titles("", "MISC"));
            Assert.Empty(Titles("Completed", ""));
        }

        [Fact]
        public void DeletesTask()
        {
            Assert.True(service.DeleteTask(Add("gone", 4)));
            // Mix also lists closed tasks, so an empty result means the row is gone rather than
            // hidden.
            Assert.Empty(Titles("Mix", ""));
        }

        [Fact]
        public void MixListsOpenAndClosedTasksOfTheUserOnly()
        {
            Add("open", 1);
            service.CloseTask(Add("closed", 1));
            Add("other", 1, "bob");
            // Bob's task in the same category is left out, and the expected order follows the
            // order of adding.
            Assert.Equal(new[] { "open", "closed" }, Titles("Mix", "NF"));
        }
    }
}
