/*
 * Exposes a context's IoC container through a read-only property.
 */
using IoC;

public interface IContextRoot 
{
	IContainer container{ get; }
}
