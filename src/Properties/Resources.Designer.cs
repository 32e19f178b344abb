namespace ElnoZo.Properties
{
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;
		internal Resources()
		{
		}
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				bool flag = object.ReferenceEquals(ElnoZo.Properties.Resources.resourceMan, null);
				if (flag)
				{
					global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager("ElnoZo.Properties.Resources", typeof(global::ElnoZo.Properties.Resources).Assembly);
					ElnoZo.Properties.Resources.resourceMan = resourceManager;
				}
				return ElnoZo.Properties.Resources.resourceMan;
			}
		}
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return ElnoZo.Properties.Resources.resourceCulture;
			}
			set
			{
				ElnoZo.Properties.Resources.resourceCulture = value;
			}
		}
	}
}
