namespace DAL.Master
{
	/// <summary>
	/// Umgebung des Programms. Die Textbaustein-Masken importieren sie als Environment an Stelle
	/// von System.Environment; Mitglieder benutzen sie nicht.
	/// </summary>
	public class Environment
	{
	}
}
