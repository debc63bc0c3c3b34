// Stand-in for the analysis host's joint objects (RobotOM): a joint and its parts are plain objects a
// caller edits; SetToRobot writes the joint into the project.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace RobotOM
{
	/// <summary>A joint of any type, as the joint server hands it out.</summary>
	public interface IRJointConnection { }

	/// <summary>A joint or a part of one (plate, bolts, profile ...): copied whole when the project stores
	/// or hands out a joint, so a caller's edits reach the project only through SetToRobot.</summary>
	public abstract class RJointPart
	{
		internal RJointPart Copy()
		{
			RJointPart copy = (RJointPart)MemberwiseClone();
			for (Type type = GetType(); type != typeof(RJointPart); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(this);
					if (value is RJointPart)
						field.SetValue(copy, ((RJointPart)value).Copy());
					else if (value is RobotValuesArray)
					{
						RobotValuesArray values = (RobotValuesArray)value;
						field.SetValue(copy, new RobotValuesArray(Enumerable.Range(1, values.Count).Select(values.Get)));
					}
					else if (value is IEnumerable && !(value is string))
						field.SetValue(copy, Activator.CreateInstance(value.GetType(), value));
				}
			}
			return copy;
		}
	}

	public abstract class RJointConnection : RJointPart, IRJointConnection
	{
		/// <summary>The joint server that handed the joint out; SetToRobot writes into it.</summary>
		internal RJointConnectionServer Owner { get; set; }

		/// <summary>The type of joint this is.</summary>
		public abstract IRJointConnectionType ConnectionType { get; }

		/// <summary>Writes the joint into the project under the info's number (see RJointConnectionServer).</summary>
		public void SetToRobot(RJointConnectionInfo info)
		{
			if (Owner == null)
				throw new InvalidOperationException("the joint was not made by the project's joint server");
			Owner.Store(this, info);
		}

		/// <summary>Fills in what the host works out itself when it stores the joint.</summary>
		internal virtual void Complete(RJointConnectionInfo info, RobotStructure structure, RJointConnectionServer server) { }
	}
}
