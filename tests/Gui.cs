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

		/// <summary>
		/// A click with the mouse, which gives the button the focus too.
		/// </summary>
		public static void Click(Form form, string button)
		{
			Find<Button>(form, button).Select();
			Find<Button>(form, button).PerformClick();
		}

		/// <summary>
		/// Raises the control's protected On... event method, as Windows does for a click on a
		/// list.
		/// </summary>
		public static void Raise(Control control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance,
				null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		/// <summary>
		/// A key press as the message loop hands it on: to the control with the focus, after the
		/// form's own key processing has had its turn.
		/// </summary>
		public static void Key(Form form, Keys key)
		{
			Send(form, 0x100, (IntPtr)key);
		}

		/// <summary>
		/// Typing: a character message for each character, handed on as a key press is.
		/// </summary>
		public static void Type(Form form, string text)
		{
			foreach (char c in text)
				Send(form, 0x102, (IntPtr)c);
		}

		static void Send(Form form, int message, IntPtr wParam)
		{
			Control target = form.ActiveControl ?? form;
			Message msg = Message.Create(target.Handle, message, wParam, IntPtr.Zero);
			if (target.PreProcessControlMessage(ref msg) != PreProcessControlState.MessageProcessed)
				typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { msg });
		}
	}
}
