/*
 * Carries a task to and from JSON, with its completion time held as text.
 */
namespace Simple_PM.Models
{
    public class TaskModel
    {
        public long TaskId { get; set; }
        public string TaskTitle { get; set; }
        public long CategoryId { get; set; }
        public int TaskStatus { get; set; }
        public string TaskCompleted { get; set; }
    }
}
