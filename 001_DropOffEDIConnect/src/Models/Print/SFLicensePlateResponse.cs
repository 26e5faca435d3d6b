/*
 * Reply to the license-plate request, read with Newtonsoft.Json: Success, ErrorMessage and the
 * echoed requestId sit beside an obj holding the file type, template code and a list of files.
 * Keys missing from the reply leave defaults, so Success reads false and Obj or Files stay null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DropOff_EDI_Connect.Models.Print
{
    public class SFLicensePlateResponse
    {
		[JsonProperty("obj")]
		public SFLicenseObjModel Obj { get; set; }

		[JsonProperty("errorMessage")]
		public string ErrorMessage { get; set; }

		[JsonProperty("requestId")]
		public string RequestId { get; set; }

		[JsonProperty("success")]
		public bool Success { get; set; }
	}

	public class SFLicenseObjModel
    {
		[JsonProperty("fileType")]
		public string FileType { get; set; }

		[JsonProperty("files")]
		public List<SFLicenseFilesModel> Files { get; set; }

		[JsonProperty("sysCode")]
		public string SysCode { get; set; }

		[JsonProperty("templateCode")]
		public string TemplateCode { get; set; }
	}

	public class SFLicenseFilesModel
    {
		/// <summary>
		/// Each file entry carries its page and sequence numbers plus a url and a token.
		/// </summary>
		[JsonProperty("areaNo")]
		public int AreaNo { get; set; }

		[JsonProperty("documentSize")]
		public int DocumentSize { get; set; }

		[JsonProperty("pageCount")]
		public int PageCount { get; set; }

		[JsonProperty("pageNo")]
		public int PageNo { get; set; }

		[JsonProperty("seqNo")]
		public int SeqNo { get; set; }

		[JsonProperty("token")]
		public string Token { get; set; }

		[JsonProperty("url")]
		public string Url { get; set; }
	}
}
