/*
 * Constructing the module throws unless the registered configuration implements its settings
 * interface.
 */
namespace Ixsavik
{
	public class ConfigTestModule
	{
		public ConfigTestModule ()
		{
			Config.Instance<IConfigConfigTestModule> ();
		}
	}

	internal interface IConfigConfigTestModule
	{
		bool ConfigTestModuleValue1 { get; }
		string ConfigTestModuleValue2 { get; }
	}
}
