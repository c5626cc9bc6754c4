namespace SYRETIX
{
	// The sales screen builds one and drops it; nothing of it is used.
	public class Inicio
	{
	}
}
