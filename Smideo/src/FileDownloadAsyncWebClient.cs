/*
 * WebClient that carries its source URL and target path for completion handlers.
 */
using System.Net;

public class FileDownloadAsyncWebClient : WebClient
{
	public string targetFilepath { get; set; }
	
	public string sourceUrl { get; set; }
	
	public FileDownloadAsyncWebClient()
	{
	}
}
