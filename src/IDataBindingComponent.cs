/// <summary>
/// Interface for managing model bindings on a control
/// </summary>
public interface IDataBindingComponent
{
	/// <summary>
	/// Binding callback
	/// </summary>
	void Bind();

	/// <summary>
	/// Unbinding callback
	/// </summary>
	void Unbind();

}
