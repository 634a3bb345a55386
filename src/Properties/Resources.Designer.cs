namespace EkvUzel.Properties
{
	/// <summary>
	/// The lamp images of Properties/Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new System.Resources.ResourceManager("EkvUzel.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static System.Drawing.Bitmap lightoff
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lightoff"); }
		}

		internal static System.Drawing.Bitmap lighton
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lighton"); }
		}
	}
}
