/*
 * Base verification step holding a name, a description, a state and subtasks. Subclasses override
 * RunTask and end with Finish, which runs the subtasks and copies the state name into Result;
 * ConvertToTree mirrors the task tree into PropertyNodes.
 */
using System.Collections.Generic;

namespace GAMDiskVerifier
{
	public class Task
	{
		public string Result;

		public string Desc;

		public string Name;

		public List<Task> SubTasks;

		public Task.State TaskState;

		public Task()
		{
			this.TaskState = Task.State.Pending;
			this.Result = "Pending...";
			this.SubTasks = new List<Task>();
		}

		public void ConvertToTree(PropertyNode node)
		{
			PropertyNode propertyNode = new PropertyNode(this);
			node.Nodes.Add(propertyNode);
			foreach (Task subTask in this.SubTasks)
			{
				subTask.ConvertToTree(propertyNode);
			}
		}

		public bool Finish()
		{
			// Subtasks run first so that a failing one can set SubFailed before Result is taken,
			// e.g. Verified becomes "SubFailed".
			this.RunSubTasks();
			this.Result = this.TaskState.ToString();
			return this.TaskState == Task.State.Verified;
		}

		public bool RunSubTasks()
		{
			bool allVerified = true;
			foreach (Task subTask in this.SubTasks)
			{
				if (subTask.RunTask())
				{
					continue;
				}
				allVerified = false;
			}
			if (!allVerified)
			{
				this.TaskState = Task.State.SubFailed;
			}
			return allVerified;
		}

		public virtual bool RunTask()
		{
			return this.RunSubTasks();
		}

		public enum State
		{
			Pending,
			Verified,
			SubFailed,
			Failed
		}
	}
}
