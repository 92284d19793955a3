/*
 * Lists four request stages in value order: Init, Waiting, Reading and Done.
 */
namespace DorvoVik.Http
{
	public enum RequestState
	{
		Init,
		Waiting,
		Reading,
		Done,
	}
}
