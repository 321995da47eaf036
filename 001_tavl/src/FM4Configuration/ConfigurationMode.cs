namespace tavl
{
	/// <summary>
	/// Whether a configuration panel edits one object's configuration or a template; the older
	/// forms name the modes Local/GlobalTemplate, the newer ones Device/Template.
	/// </summary>
	public enum ConfigurationMode
	{
		Object,
		Template,
		Local = Object,
		Device = Object,
		GlobalTemplate = Template
	}
}
