/*
 * The last argument of DialogLocation chooses between saving (true) and loading (false) the dialog
 * position in the host project.
 */
using System.Drawing;
using System.Windows.Forms;
using HostRun;
using REX.Common.Robot.Layout;
using Xunit;

namespace Modules.Tests.Common.Robot
{
	/// <summary>The dialog's position kept in the host project's parameters.</summary>
	public class RobotLayoutTests
	{
		[Fact]
		public void SavedPositionComesBackAndOffScreenFallsBack()
		{
			RobotModel model = RobotModel.Load("models/column-base-robot.txt");
			Point location = new Point(40, 30);
			RobotLayout.DialogLocation(model.Application, ref location, false);
			// Nothing has been saved yet, so loading leaves the point as it was.
			Assert.Equal(new Point(40, 30), location);

			RobotLayout.DialogLocation(model.Application, ref location, true);
			Point restored = new Point(0, 0);
			RobotLayout.DialogLocation(model.Application, ref restored, false);
			Assert.Equal(new Point(40, 30), restored);

			Point offScreen = new Point(-5, 30);
			RobotLayout.DialogLocation(model.Application, ref offScreen, true);
			RobotLayout.DialogLocation(model.Application, ref restored, false);
			// A saved position off the left edge comes back with x at a quarter of the primary
			// working-area width. y stays 30.
			Assert.Equal(new Point((int)(0.25 * Screen.PrimaryScreen.WorkingArea.Width), 30), restored);
		}
	}
}
