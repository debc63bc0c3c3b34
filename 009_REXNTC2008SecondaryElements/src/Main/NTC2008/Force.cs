/*
 * Holds two force components fixed at construction and derives their magnitude; for components 3
 * and 4, Module returns the square root of 9 + 16, which is 5.
 */
using System;
using RobotOM;

namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
	class Force
	{
		private double fx;
		private double fy;

		public double Fx
		{
			get { return this.fx; }
		}

		public double Fy
		{
			get { return this.fy; }
		}

		public double Module
		{
			get 
			{
				return Math.Sqrt(Math.Pow(this.fx,2)+Math.Pow(this.fy,2));
			}
		}

		public Force(double componentX, double componentY)
		{
			this.fx = componentX;
			this.fy = componentY;
		}
	}
}
