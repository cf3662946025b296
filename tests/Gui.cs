using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace F1.Tests
{
	/// <summary>
	/// Drives the real forms as a user would: main is shown modally, and each step runs from
	/// the message loop on a timer of its own, so a step that opens a modal form does not hold
	/// back the steps that use it.
	/// </summary>
	static class Gui
	{
		public static void Run(main frmMain, params Action[] steps)
		{
			Queue<Action> queue = new Queue<Action>(steps);
			int nRun = 0;
			Exception error = null;
			Action next = null;
			// On a failure the steps left are dropped, and the open forms are closed one a
			// step, the top one first, so each modal loop ends in turn.
			Action<Exception> fail = ex =>
			{
				error = error ?? ex;
				queue.Clear();
				for (int i = 0; i < Application.OpenForms.Count; i++)
					queue.Enqueue(() => Application.OpenForms[Application.OpenForms.Count - 1].Close());
				next();
			};
			System.Threading.ThreadExceptionEventHandler onError = (s, e) => fail(e.Exception);
			next = () =>
			{
				Timer timer = new Timer();
				timer.Interval = 50;
				timer.Tick += (s, e) =>
				{
					timer.Stop();
					timer.Dispose();
					if (queue.Count == 0)
						return;
					Action step = queue.Dequeue();
					next();
					try
					{
						step();
						nRun++;
					}
					catch (Exception ex)
					{
						fail(ex);
					}
				};
				timer.Start();
			};
			Application.ThreadException += onError;
			try
			{
				next();
				frmMain.ShowDialog();
			}
			finally
			{
				Application.ThreadException -= onError;
			}
			if (error != null)
				throw new Exception("step failed", error);
			Assert.Equal(steps.Length, nRun);
		}

		public static T Top<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().Last();
		}

		public static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		public static void Click(Form form, string button)
		{
			Find<Button>(form, button).PerformClick();
		}

		/// <summary>
		/// Raises the control's protected On... event method, as Windows does for a key press
		/// or a click on a list.
		/// </summary>
		public static void Raise(Control control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance,
				null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		public static void Key(Form form, Keys key)
		{
			Raise(form, "OnKeyDown", new KeyEventArgs(key));
		}
	}
}
