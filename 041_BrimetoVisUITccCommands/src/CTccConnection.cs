/*
 * Holds one shared connection to a remote file server and wraps its HTTP command interface.
 * Connect, called directly or after a profile sign-in in LoginIfNecessary, stores the address,
 * organization, workgroup and a ticket in instance fields. Later commands build a query string
 * against the stored address, and _CreateHttpRequest sends the ticket as a cookie, so Connect has
 * to succeed before the other commands can work. Simple replies are parsed as key:value lines and
 * listings are read as JSON. Exceptions are turned into a CResult by _WebErrorFromException, which
 * prefers the server's own error text; folder caching and on-demand folder creation walk paths
 * through the shared instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using The_Core_Commands;
using Brimeto.Vce.Services.Tcc;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vis.Model;
using Brimeto.Vis.UI.Core;

namespace Brimeto.Vis.UI.TccCommands
{
	/// <summary>
	/// Static class containing a global instance of a connection to TCC.  
	/// Application code typically calls CTccConnection.Connect to connect to TCC and CTccConnection.Get to access the instance.
	/// </summary>
	public class CTccConnection
	{
		/// <summary>
		/// Created when the type is first used; Get hands out this one object, so the ticket and
		/// address set by Connect are shared by every caller.
		/// </summary>
		protected static CTccConnection m_oInstance = new CTccConnection();

		// Connection variables
		protected string m_sOrganization;
		protected string m_sWorkgroup;
		/// <summary>
		/// Set from the login reply and sent as a cookie on every request; IsConnected only checks
		/// that it is non-empty.
		/// </summary>
		protected string m_sTccTicket;
		protected string m_sTccHomeSite;
		/// <summary>
		/// Base URL for every command; it stays empty until Connect runs.
		/// </summary>
		protected string m_sTccAddress = "";

		/// <summary>
		/// Timeouts in milliseconds, applied by _CreateHttpRequest to both the connect and the
		/// read/write phases. SendFile starts from the slow value but then overrides the request
		/// timeout with 60000.
		/// </summary>
		protected int m_nSimpleCommandTimeout = 12000;
		protected int m_nSlowCommandTimeout = 13000;

		#region Singleton access

		/// <summary>
		/// Protected constructor to enforce singleton access pattern.
		/// </summary>
		protected CTccConnection()
		{
		}

		/// <summary>
		/// Get static instance of connection to TCC.
		/// </summary>
		/// <returns>Static instance.</returns>
		public static CTccConnection Get()
		{
			return m_oInstance;
		}

		#endregion
		#region Connection to TCC
		
		/// <summary>
		/// Wrapper for LoginIfNecessary that auto-logs in to most recent profile
		/// </summary>
		/// <param name="oOwner"></param>
		/// <returns></returns>
		public Guid LoginIfNecessary(System.Windows.Forms.IWin32Window oOwner)
		{
			// Passing Guid.Empty makes the other overload use the general sign-in instead of
			// signing in a specific profile.
			return LoginIfNecessary(oOwner, Guid.Empty);
		}

		/// <summary>
		/// Login to TCC and store the TCC connection details.
		/// </summary>
		/// <param name="oOwner"></param>
		/// <returns></returns>
		public Guid LoginIfNecessary(System.Windows.Forms.IWin32Window oOwner, Guid suggestedGuid)
		{
			// The sign-in calls below fill this service's Settings and FullServerPath, and the
			// login step reads them afterwards.
			TccService oService = new TccService(ExternalServiceManager.GetAuthenticationServices(typeof(TccService)));

			Guid profileGuid = Guid.Empty;
			// Guid.Empty means no profile was suggested, so the general sign-in with four options
			// set to true is used; otherwise the suggested profile is signed in directly.
			if (suggestedGuid == Guid.Empty)
				profileGuid = Brimeto.Vce.UI.Services.ExternalServiceProfileManager.SignIn(
				oOwner, oService, true, true, true, true);
			else
				profileGuid = Brimeto.Vce.UI.Services.ExternalServiceProfileManager.SignIn(oOwner, oService, suggestedGuid);

			// An empty Guid means sign-in did not complete, and Connect is not called.
			if (profileGuid != Guid.Empty)
			{
				// Login
				ITccSettings oCurrentProfile = (ITccSettings)oService.Settings;
				// The profile guid is returned only if the server login also succeeds. A failed
				// Connect also yields Guid.Empty, so the return value alone doesn't show whether
				// sign-in or login failed.
				if (!Connect(oService.FullServerPath, oCurrentProfile.UserName, oCurrentProfile.Organization, oCurrentProfile.Password, oCurrentProfile.WorkGroup).Failed())
				{
					return profileGuid;
				}
			}
			return Guid.Empty;
		}

		/// <summary>
		/// Connect to TCC and store the TCC connection details.
		/// </summary>
		/// <param name="sTccAddress"></param>
		/// <param name="sUsername"></param>
		/// <param name="sOrganization"></param>
		/// <param name="sPassword"></param>
		/// <param name="sWorkgroup"></param>
		public virtual CResult Connect( string sTccAddress, string sUsername, string sOrganization, string sPassword, string sWorkgroup )
		{
			try
			{
				// Address, organization and workgroup are stored before the request is sent, so
				// they hold the new values even if login fails. The ticket is replaced only on
				// success.
				m_sTccAddress = sTccAddress;
				m_sOrganization = sOrganization;
				m_sWorkgroup = sWorkgroup;
				// Credentials are added as query values to the login command URL.
				CQueryString oLoginRequest = new CQueryString( m_sTccAddress, "command=login" );
				oLoginRequest.AddValue( "username", sUsername );
				oLoginRequest.AddValue( "org", sOrganization );
				oLoginRequest.AddValue( "password", sPassword );

				// The ticket cookie added here is still empty, or left from an earlier login.
				HttpWebRequest oLoginHttpRequest = _CreateHttpRequest( oLoginRequest.ToString(), m_nSimpleCommandTimeout );

				using ( HttpWebResponse oLoginHttpResponse = oLoginHttpRequest.GetResponse() as HttpWebResponse )
				{
					// A non-200 status is reported with its status description. For error statuses
					// GetResponse usually throws a WebException instead, and that is handled in
					// the catch block.
					if ( (int) oLoginHttpResponse.StatusCode != (int) HTTP_STATUS_CODE.HTTP_STATUS_OK )
					{
						return new CResult( WINERROR.E_FAIL, oLoginHttpResponse.StatusDescription );
					}

					using (Stream oResponseStream = oLoginHttpResponse.GetResponseStream())
					{
						Dictionary<string, string> oResponseValues = null;
						CResult oResult = _ParseSimpleTccResponse( oResponseStream, out oResponseValues );
						if ( oResult.Failed() )
						{
							return oResult;
						}
						// The reply must contain the tcc_ticket and homesite keys, and the parser
						// lower-cases keys. A missing key throws KeyNotFoundException, which the
						// catch turns into a failed result.
						m_sTccTicket = oResponseValues["tcc_ticket"];
						m_sTccHomeSite = oResponseValues["homesite"];
						oLoginHttpResponse.Close();
					}
				}
				return CResult.Success;
			}
			catch (Exception oException)
			{
				return _WebErrorFromException( oException );
			}
		}

		public bool IsConnected()
		{
			// Connected only means a non-empty ticket is stored; the server is not asked whether
			// the ticket is still valid.
			return m_sTccTicket != null && m_sTccTicket.Length > 0;
		}

		#endregion
		#region Transfer Files

		/// <summary>
		/// Sends a file to the TCC server.
		/// 
		/// Note that:
		///   - TCC Sendfile does not set the file timestamp correctly - it always uses current time, so we follow up with setfiletimestamp.
		/// </summary>
		/// <param name="sFilename"></param>
		/// <param name="sTccFilespaceID"></param>
		/// <param name="sTccDestinationFolder"></param>
		/// <param name="oProgress"></param>
		/// <returns></returns>
		public virtual CResult SendFile( string sFilename, string sTccFilespaceID, string sTccDestinationFolder, IProgress oProgress )
		{
			try
			{
				// Used only for its Length, which goes into the Content-Length computed below.
				FileInfo oFileInfo = new FileInfo( sFilename );

				// Ensures a trailing slash so the file name becomes a child of the folder; e.g.
				// "/data" becomes "/data/" and the target is "/data/survey.csv".
				if ( !sTccDestinationFolder.EndsWith( "/" ) )
				{
					sTccDestinationFolder += "/";
				}
				string sTccDestinationFilename = System.IO.Path.Combine( sTccDestinationFolder, System.IO.Path.GetFileName( sFilename ) );

				// The current tick count, formatted with at least ten digits, serves as the
				// multipart boundary; despite the name it has nothing to do with the content
				// length.
				string sContentLength = string.Format("{0:D10}", DateTime.Now.Ticks);
				// Boundary plus "--"; once a further "--" is written in front of it, this becomes
				// the closing delimiter.
				string sLocalContentLength = sContentLength + "--";
				// Each form part starts with "--", the boundary and CRLF.
				string _HEADER = "--" + sContentLength + "\r\n";
				// The file part is named listfile and carries the local file name. Its
				// Content-Type line and blank line are added next, and the raw file bytes are
				// streamed between this header and the remaining fields.
				string _CONTENT_DISPOSITION_LIST_FILENAME = _HEADER + "Content-Disposition: form-data; name=\"listfile\"; filename=\"" + System.IO.Path.GetFileName( sFilename ) + "\"\r\n";
				string _CONTENT_DISPOSITION_COMMAND = _HEADER + "Content-Disposition: form-data; name=\"command\"\r\n\r\n";
				string _CONTENT_DISPOSITION_LOCAL_FILESPACE = _HEADER + "Content-Disposition: form-data; name=\"localfilespace\"\r\n\r\n";
				string _CONTENT_DISPOSITION_TCC_FILESPACE = _HEADER + "Content-Disposition: form-data; name=\"tccfilespace\"\r\n\r\n";
				string _CONTENT_DISPOSITION_TCC_FILENAME = _HEADER + "Content-Disposition: form-data; name=\"tccfilename\"\r\n\r\n";
				string _CONTENT_DISPOSITION_TCC_LOCK = _HEADER + "Content-Disposition: form-data; name=\"haslock\"\r\n\r\n";

				StringBuilder oFileHeaderString = new StringBuilder();
				oFileHeaderString.Append( _CONTENT_DISPOSITION_LIST_FILENAME );
				oFileHeaderString.AppendFormat( "Content-Type: application/octet-stream\r\n\r\n" );

				StringBuilder oRemainingFormData = new StringBuilder();

				// The remaining text fields are the target filespace, the full target path, the
				// command name, local filespace "me" and haslock 0.
				oRemainingFormData.Append( _CONTENT_DISPOSITION_TCC_FILESPACE );
				oRemainingFormData.AppendFormat( "{0}\r\n", sTccFilespaceID );

				oRemainingFormData.Append( _CONTENT_DISPOSITION_TCC_FILENAME );
				oRemainingFormData.AppendFormat( "{0}\r\n", sTccDestinationFilename );

				oRemainingFormData.Append( _CONTENT_DISPOSITION_COMMAND );
				oRemainingFormData.AppendFormat( "{0}\r\n", "sendfile" );

				oRemainingFormData.Append( _CONTENT_DISPOSITION_LOCAL_FILESPACE );
				oRemainingFormData.AppendFormat( "me\r\n" );

				oRemainingFormData.Append( _CONTENT_DISPOSITION_TCC_LOCK );
				oRemainingFormData.AppendFormat( "0\r\n" );

				// Closing delimiter: "--" + boundary + "--" + CRLF.
				oRemainingFormData.Append( "--" + sLocalContentLength + "\r\n" );

				// Both text blocks are encoded once so that their exact byte counts can be summed
				// into Content-Length.
				byte[] aFileHeaderBytes = UTF8Encoding.UTF8.GetBytes( oFileHeaderString.ToString() );
				byte[] aRemainingFormDataBytes = UTF8Encoding.UTF8.GetBytes( oRemainingFormData.ToString() );

				CQueryString oFileMoveRequest = new CQueryString( m_sTccAddress, "command=sendfile" );

				HttpWebRequest oFileMoveHttpRequest = _CreateHttpRequest( oFileMoveRequest.ToString(), m_nSlowCommandTimeout );
				oFileMoveHttpRequest.Method = "POST";
				oFileMoveHttpRequest.ContentType = "multipart/form-data; boundary=" + sContentLength;
				// Overrides the slow-command timeout set by _CreateHttpRequest; ReadWriteTimeout
				// keeps the slow value.
				oFileMoveHttpRequest.Timeout = 60000;    // Very large files may need longer!
				// The body must be exactly header bytes + file bytes + trailing form bytes; e.g.
				// 120 + 1,000,000 + 400 = 1,000,520. Write buffering is off, so writing a
				// different number of bytes makes the request fail.
				oFileMoveHttpRequest.ContentLength = aFileHeaderBytes.Length + oFileInfo.Length + aRemainingFormDataBytes.Length;

				using ( Stream oRequestStream = oFileMoveHttpRequest.GetRequestStream() )
				{
					oRequestStream.Write( aFileHeaderBytes, 0, aFileHeaderBytes.Length );

					if ( oProgress != null )
					{
						oProgress.SetProgressText( string.Format( 
							AssemblyContext.GetResourceString( "Tcc.UploadingFile", true ),
							System.IO.Path.GetFileName( sFilename ) ) );
						// The range covers the whole body, including the text parts, while
						// UpdateProgress below adds only the file bytes.
						oProgress.SetProgressRange( oFileMoveHttpRequest.ContentLength );
					}
					// Copy buffer of 500000 bytes, so the file is streamed in chunks rather than
					// loaded whole.
					byte[] aFileContents = new byte[500000];

					using ( FileStream oFileStream = new FileStream( sFilename, FileMode.Open, FileAccess.Read ) )
					{
						while ( true )
						{
							int nBytesRead = oFileStream.Read( aFileContents, 0, aFileContents.Length );
							// Read returns 0 only at end of file; shorter reads are written as
							// they come.
							if ( nBytesRead == 0 )
							{
								break;
							}
							oRequestStream.Write( aFileContents, 0, nBytesRead );

							if ( oProgress != null )
							{
								oProgress.UpdateProgress( nBytesRead );
							}
						}
					}

					oRequestStream.Write( aRemainingFormDataBytes, 0, aRemainingFormDataBytes.Length );

					oRequestStream.Flush();
					oRequestStream.Close();
				}
				// The upload reply is parsed only to detect a parse failure; its values aren't
				// used.
				using ( HttpWebResponse oFileMoveHttpResponse = oFileMoveHttpRequest.GetResponse() as HttpWebResponse )
				{
					if ( (int) oFileMoveHttpResponse.StatusCode != (int) HTTP_STATUS_CODE.HTTP_STATUS_OK )
					{
						return new CResult( WINERROR.E_FAIL, oFileMoveHttpResponse.StatusDescription );
					}
					using (Stream oResponseStream = oFileMoveHttpResponse.GetResponseStream())
					{
						Dictionary<string, string> oResponseValues = null;
						CResult oResult = _ParseSimpleTccResponse( oResponseStream, out oResponseValues );
						if ( oResult.Failed() )
						{
							return oResult;
						}
						oFileMoveHttpResponse.Close();
					}
				}

				// The local last-write time is sent in a separate call, because the summary notes
				// the upload itself stamps the current time.
				DateTime oUpdatedDateTime = File.GetLastWriteTime( sFilename );
				if ( oProgress != null )
				{
					oProgress.SetProgressText( string.Format( 
						AssemblyContext.GetResourceString( "Tcc.UpdatingFileTimestamp", true ),
						System.IO.Path.GetFileName( sFilename ) ) );
				}
				// Passes the slash-terminated folder so that SetTimestamp builds the same target
				// path as the upload.
				CResult oTimestampResult = SetTimestamp( sFilename, sTccFilespaceID, sTccDestinationFolder, oUpdatedDateTime );
				if ( oTimestampResult.Failed() )
				{
					// Wraps the inner failure with a localized message; the file has already been
					// uploaded by this point.
					return new CResult( AssemblyContext.GetResourceString( "Tcc.SetTimestampFailed", true ), oTimestampResult );
				}
				return CResult.Success;
			}
			catch (Exception oException)
			{
				return _WebErrorFromException( oException );
			}
		}

		/// <summary>
		/// Sets the timestamp in TCC for a file - used after an upload.
		/// </summary>
		/// <param name="sFilename"></param>
		/// <param name="sTccFilespaceID"></param>
		/// <param name="sTccDestinationFolder"></param>
		/// <param name="oLastWriteTime"></param>
		/// <returns></returns>
		public virtual CResult SetTimestamp(string sFilename, string sTccFilespaceID, string sTccDestinationFolder, DateTime oLastWriteTime)
		{
			try
			{
				// Path.Combine inserts the platform separator only when the folder lacks a
				// trailing slash; SendFile always passes a folder ending in "/".
				string sTccDestinationFilename = System.IO.Path.Combine(sTccDestinationFolder, System.IO.Path.GetFileName(sFilename));

				CQueryString oRequest = new CQueryString( m_sTccAddress, "command=setfiletimestamp" );
				oRequest.AddValue( "tcc_filespace", sTccFilespaceID );
				oRequest.AddValue( "tcc_filename", sTccDestinationFilename );
				// Local time to the second in 24-hour form with no zone, so sub-second precision
				// is dropped.
				oRequest.AddValue( "tcc_filedatetime", oLastWriteTime.ToString( "yyyy-MM-dd HH:mm:ss" ) );

				HttpWebRequest oHttpRequest = _CreateHttpRequest( oRequest.ToString(), m_nSimpleCommandTimeout );
				using ( HttpWebResponse oHttpResponse = oHttpRequest.GetResponse() as HttpWebResponse )
				{
					if ( (int) oHttpResponse.StatusCode != (int) HTTP_STATUS_CODE.HTTP_STATUS_OK )
					{
						return new CResult( WINERROR.E_FAIL, oHttpResponse.StatusDescription );
					}
					using ( Stream oResponseStream = oHttpResponse.GetResponseStream() )
					{
						Dictionary<string, string> oResponseValues = null;
						CResult oResult = _ParseSimpleTccResponse( oResponseStream, out oResponseValues );
						if ( oResult.Failed() )
						{
							return oResult;
						}
						oHttpResponse.Close();
						return CResult.Success;
					}
				}
			}
			catch (Exception oException)
			{
				return _WebErrorFromException( oException );
			}
		}

		/// <summary>
		/// Parses a TCC response into a dictionary of values.
		/// </summary>
		/// <param name="oResponseStream">The response stream.</param>
		/// <param name="oValues">The dictionary of TCC values returned.</param>
		/// <returns></returns>
		protected virtual CResult _ParseSimpleTccResponse( Stream oResponseStream, out Dictionary<string, string> oValues )
		{
			try
			{
				// Process response
				Stream oAnswer = oResponseStream;
				// Reads the whole body before parsing.
				StreamReader oSR = new StreamReader(oAnswer);
				string sTmpAnswer = oSR.ReadToEnd();

                // Trim xml comments (With possibility of newlines)
                 sTmpAnswer = System.Text.RegularExpressions.Regex.Replace(sTmpAnswer, "(?=<!--)([\\s\\S]*?)-->", "");

				// The reply is one key:value pair per line; e.g. "tcc_ticket: abc\r\n" yields key
				// "tcc_ticket" and value "abc" after trimming.
				string[] aLines = sTmpAnswer.Split( new char[] { '\n' } );
				oValues = new Dictionary<string, string>();

				foreach ( string sLine in aLines )
				{
					// Empty lines are skipped. A non-empty line with no colon makes aValue[1]
					// throw, and the catch then reports failure with oValues set to null.
					if ( !String.IsNullOrEmpty( sLine ) )
					{
						string[] aValue = sLine.Split( new char[] {':'} );
						string sKey = aValue[0].Trim( "\r \n\t".ToCharArray() );
						string sValue = aValue[1].Trim( "\r \n\t".ToCharArray() );
						// Keys are lower-cased, so other code looks them up in lower case; a
						// repeated key keeps its last value.
						oValues[sKey.ToLower()] = sValue;
					}
				}
				return CResult.Success;
			}
			catch (Exception oException)
			{
				// The out value is null on failure, so callers check the result before using it.
				oValues = null;
				// _WebErrorFromException calls this parser on a web error's response in turn; if
				// that nested parse fails it falls back to the plain exception.
				return _WebErrorFromException( oException );
			}
		}

		#endregion
		#region File / Folder structure
		/// <summary>
		/// Gets the filespaces available in TCC
		/// </summary>
		/// <param name="oFilespaces">The collection of filespaces that were found.</param>
		/// <returns></returns>
		public virtual CResult GetFilespaces(out List<FileSpace> oFilespaces)
		{
			try
			{
				// Listing replies are JSON rather than key:value lines, so they go through
				// _LoadJsonObjectFromResponse.
				CQueryString oRequest = new CQueryString( m_sTccAddress, "command=getfilespaces" );
				using ( HttpWebResponse oHttpResponse = _CreateHttpRequest( oRequest.ToString(), m_nSimpleCommandTimeout ).GetResponse() as HttpWebResponse )
				{
					if ( (int) oHttpResponse.StatusCode != (int) HTTP_STATUS_CODE.HTTP_STATUS_OK )
					{
						CResult oFailedResult = new CResult( WINERROR.E_FAIL, oHttpResponse.StatusDescription );
						oFilespaces = null;
						return oFailedResult;
					}
					using ( Stream oResponseStream = oHttpResponse.GetResponseStream() )
					{
						FileSpaces oFilespaceFolders;
						CResult oJsonResult = _LoadJsonObjectFromResponse( oResponseStream, out oFilespaceFolders );
						if ( oJsonResult.Failed() )
						{
							oFilespaces = null;
							return oJsonResult;
						}

						// Sorted by FileName with the default comparer and copied into a fresh
						// list. A null filespaces array throws and is reported through the catch.
						FileSpace[] aFilespaces = oFilespaceFolders.filespaces;
						var orderedFilespaces = aFilespaces.OrderBy( x => x.FileName );
						oFilespaces = new List<FileSpace>();
						foreach( FileSpace oFilespace in orderedFilespaces )
						{
							oFilespaces.Add( oFilespace );
						}
						oHttpResponse.Close();
						return CResult.Success;
					}
				}
			}
			catch ( Exception oException )
			{
				oFilespaces = null;
				return _WebErrorFromException( oException );
			}
		}

		/// <summary>
		/// Deserializes the whole stream into T with DataContractJsonSerializer. On any error the
		/// out value is default(T) and the exception becomes the result directly, without the
		/// server error lookup.
		/// </summary>
		protected virtual CResult _LoadJsonObjectFromResponse<T>( Stream stream, out T oFilespaces )
		{
			try
			{
				DataContractJsonSerializer oJsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer( typeof( T ) );
				oFilespaces = (T) oJsonSerializer.ReadObject( stream );
				return CResult.Success;
			}
			catch ( Exception oException )
			{
				oFilespaces = default(T);
				return CResult.FromException( oException );
			}
		}

		/// <summary>
		/// Get the list of files and folders inside a filespace/folder.
		/// </summary>
		/// <param name="sFilespaceID"></param>
		/// <param name="sTccFolder"></param>
		/// <param name="oTccFiles"></param>
		/// <returns></returns>
		public virtual CResult GetFileList(string sFilespaceID, string sTccFolder, out List<FileEntry> oTccFiles)
		{
			try
			{
				// Appends a trailing slash, the same way SendFile does, before the folder is sent
				// as a query value.
				if ( !sTccFolder.EndsWith( "/" ) )
				{
					sTccFolder += "/";
				}
				CQueryString oRequest = new CQueryString( m_sTccAddress, "command=getfilelist" );
				oRequest.AddValue( "tcc_filespace", sFilespaceID );
				oRequest.AddValue( "folder", sTccFolder );
				using ( HttpWebResponse oHttpResponse = _CreateHttpRequest( oRequest.ToString(), m_nSimpleCommandTimeout ).GetResponse() as HttpWebResponse )
				{
					if ( (int) oHttpResponse.StatusCode != (int) HTTP_STATUS_CODE.HTTP_STATUS_OK )
					{
						CResult oFailedResult = new CResult( WINERROR.E_FAIL, oHttpResponse.StatusDescription );
						oTccFiles = null;
						return oFailedResult;
					}
					using ( Stream oResponseStream = oHttpResponse.GetResponseStream() )
					{
						FileEntries oFileEntries;
						CResult oJsonResult = this._LoadJsonObjectFromResponse( oResponseStream, out oFileEntries );
						if ( oJsonResult.Failed() )
						{
							oTccFiles = null;
							return oJsonResult;
						}
						// Entries are returned sorted by FileName, the same way filespaces are.
						FileEntry[] aFileEntries = oFileEntries.entries;
						var orderedFilenames = aFileEntries.OrderBy(x => x.FileName);
						oTccFiles = new List<FileEntry>();
						foreach( FileEntry FileEntry in orderedFilenames )
						{
							oTccFiles.Add( FileEntry );
						}
						oHttpResponse.Close();
						return CResult.Success;
					}
				}
			}
			catch (Exception oException)
			{
				oTccFiles = null;
				return _WebErrorFromException( oException );
			}
		}

		#endregion
		#region Error handling

		/// <summary>
		/// Extracts TCC error details from a HTTP response, or returns an exception
		/// </summary>
		/// <param name="oException"></param>
		/// <returns></returns>
		protected virtual CResult _WebErrorFromException( Exception oException )
		{
			try
			{
				WebException oWebException = oException as WebException;
				// Exceptions that are not web errors pass straight through as results.
				if ( oWebException == null )
				{
					return CResult.FromException( oException );
				}

				Dictionary<string, string> oResponseValues = null;
				// Error replies carry the same key:value body as success replies. A WebException
				// with no Response, such as a timeout, throws here and the outer catch falls back
				// to the exception.
				if ( _ParseSimpleTccResponse( oWebException.Response.GetResponseStream(), out oResponseValues ).Failed() )
				{
					return CResult.FromException( oException );
				}

				// httpcode takes precedence over errormessage; either one gives code -1 with the
				// server's text.
				if ( oResponseValues.ContainsKey( "httpcode" ) )
				{
					return new CResult( -1, oResponseValues["httpcode"] );
				}

				if ( oResponseValues.ContainsKey( "errormessage" ) )
				{
					return new CResult( -1, oResponseValues["errormessage"] );
				}

				return CResult.FromException( oException );
			}
			catch (Exception )
			{
				return CResult.FromException( oException );
			}
		}

		#endregion
		#region Configuration

		/// <summary>
		/// Returns the value passed to the last Connect call, which is stored even if that login
		/// failed.
		/// </summary>
		public string Organization
		{
			get { return m_sOrganization; }
		}
		public string Workgroup
		{
			get { return m_sWorkgroup; }
		}

		#endregion
		#region New folder stuff

		/// <summary>
		/// Creates a folder in TCC
		/// </summary>
		/// <param name="sFilespaceID"></param>
		/// <param name="sNewPath"></param>
		/// <returns></returns>
		public virtual CResult CreateFolder(string sFilespaceID, string sNewPath)
		{
			try
			{
				// Only the HTTP status is checked; the reply body isn't parsed.
				CQueryString oRequest = new CQueryString( m_sTccAddress, "command=createfolder" );
				oRequest.AddValue( "tcc_filespace", sFilespaceID );
				oRequest.AddValue( "newpath", sNewPath );
				using ( HttpWebResponse oHttpResponse = _CreateHttpRequest( oRequest.ToString(), m_nSimpleCommandTimeout ).GetResponse() as HttpWebResponse )
				{
					if ( (int) oHttpResponse.StatusCode != (int) HTTP_STATUS_CODE.HTTP_STATUS_OK )
					{
						return new CResult( WINERROR.E_FAIL, oHttpResponse.StatusDescription );
					}
					oHttpResponse.Close();
					return CResult.Success;
				}
			}
			catch (Exception oException)
			{
				return _WebErrorFromException( oException );
			}
		}
		/// <summary>
		/// Makes sure every folder along a path exists, using the cache to skip server calls. E.g.
		/// "/a/b" handles "/a" and then "/a/b": each uncached level is listed with GetFileList, and
		/// any failed listing is treated as missing and triggers CreateFolder. The level is then
		/// cached with its listing, or with an empty list after creation.
		/// </summary>
		public virtual CResult CreateTccFolderIfNecessary( string sFilespaceID, string sTccFolder, CTccFolderCache oKnownFolderCache )
		{
			try
			{
				// The same Clean call is applied to each prefix below and in
				// CacheTccFolderStructure, so cache keys take one form.
				sTccFolder = CTccPath.Clean( sTccFolder, true );

				if ( oKnownFolderCache.IsFolderInCache(sTccFolder) )
				{
					return CResult.Success;
				}

				// Check if the full path exists on the server - if not create folders progressively until we reach the desired folder
				string[] aFolderParts = sTccFolder.Split( "/".ToCharArray() );
				// Empty parts from leading, trailing or doubled slashes are skipped.
				string sUptoFolder = "/";
				foreach ( string sFolderPart in aFolderParts )
				{
					if ( !String.IsNullOrEmpty( sFolderPart ) )
					{
						sUptoFolder = CTccPath.Clean( sUptoFolder + sFolderPart, true );
						if ( !oKnownFolderCache.IsFolderInCache(sUptoFolder) )
						{
							List<FileEntry> aFileEntries = null;
							// The calls go through the shared instance returned by Get, not
							// through this object.
							if ( Get().GetFileList( sFilespaceID, sUptoFolder, out aFileEntries ).Failed() )
							{
								CResult oCreateFolderResult = Get().CreateFolder( sFilespaceID, sUptoFolder );
								if ( oCreateFolderResult.Failed() )
								{
									return oCreateFolderResult;
								}
								aFileEntries = new List<FileEntry>();
							}
							oKnownFolderCache.AddFolder( sUptoFolder, aFileEntries );
						}
					}
				}
				return CResult.Success;
			}
			catch ( Exception oException )
			{
				return CResult.FromException( oException );
			}
		}
		/// <summary>
		/// Sends renamefolder with the old and new paths; like CreateFolder, it checks only the
		/// HTTP status.
		/// </summary>
		public virtual CResult RenameFolder(string sFilespaceID, string sCurrentPath, string sNewPath )
		{
			try
			{
				CQueryString oRequest = new CQueryString( m_sTccAddress, "command=renamefolder" );
				oRequest.AddValue( "tcc_filespace", sFilespaceID );
				oRequest.AddValue( "oldpath", sCurrentPath );
				oRequest.AddValue( "newpath", sNewPath );
				using ( HttpWebResponse oHttpResponse = _CreateHttpRequest( oRequest.ToString(), m_nSimpleCommandTimeout ).GetResponse() as HttpWebResponse )
				{
					if ( (int) oHttpResponse.StatusCode != (int) HTTP_STATUS_CODE.HTTP_STATUS_OK )
					{
						return new CResult( WINERROR.E_FAIL, oHttpResponse.StatusDescription );
					}
					oHttpResponse.Close();
					return CResult.Success;
				}
			}
			catch ( Exception oException )
			{
				return _WebErrorFromException( oException );
			}
		}
		/// <summary>
		/// Sends deletefolder for the given folder; like CreateFolder, it checks only the HTTP
		/// status.
		/// </summary>
		public virtual CResult DeleteFolder( string sFilespaceID, string sFolder )
		{
			try
			{
				CQueryString oRequest = new CQueryString( m_sTccAddress, "command=deletefolder" );
				oRequest.AddValue( "tcc_filespace", sFilespaceID );
				oRequest.AddValue( "folder", sFolder );
				using ( HttpWebResponse oHttpResponse = _CreateHttpRequest( oRequest.ToString(), m_nSimpleCommandTimeout ).GetResponse() as HttpWebResponse )
				{
					if ( (int) oHttpResponse.StatusCode != (int) HTTP_STATUS_CODE.HTTP_STATUS_OK )
					{
						return new CResult( WINERROR.E_FAIL, oHttpResponse.StatusDescription );
					}
					oHttpResponse.Close();
					return CResult.Success;
				}
			}
			catch ( Exception oException )
			{
				return _WebErrorFromException( oException );
			}
		}
		/// <summary>
		/// Every command is built here. The timeout is applied to both the connect and read/write
		/// phases, keep-alive is turned off and HTTP/1.0 is used, and the current ticket is sent as
		/// a TccTicket cookie. Request bodies are streamed without buffering, the 100-continue
		/// handshake is skipped and the cache is bypassed.
		/// </summary>
		protected virtual HttpWebRequest _CreateHttpRequest( string sRequestString, int nTimeout )
		{
			HttpWebRequest oHttpRequest = TccService.WebRequestCreate( sRequestString );
			oHttpRequest.KeepAlive = false;
			oHttpRequest.ProtocolVersion = HttpVersion.Version10;
			oHttpRequest.Timeout = nTimeout;
			oHttpRequest.ReadWriteTimeout = nTimeout;
			oHttpRequest.ReadWriteTimeout = nTimeout;

			// Before a successful Connect the cookie value is empty.
			oHttpRequest.Headers.Add( "Cookie", "TccTicket=" + m_sTccTicket );
			oHttpRequest.Headers.Add( "Keep-Alive", "60" );

			oHttpRequest.AllowWriteStreamBuffering = false;
			oHttpRequest.ServicePoint.Expect100Continue = false;
			oHttpRequest.CachePolicy = new System.Net.Cache.RequestCachePolicy( System.Net.Cache.RequestCacheLevel.BypassCache );

			// Sets the process-wide certificate callback on each request, so it applies to every
			// HTTPS connection the process makes, not only these.
			System.Net.ServicePointManager.ServerCertificateValidationCallback = _RemoteCertificateValidationCallback;

			return oHttpRequest;
		}

		protected bool _RemoteCertificateValidationCallback(
			Object sender,
			System.Security.Cryptography.X509Certificates.X509Certificate certificate,
			System.Security.Cryptography.X509Certificates.X509Chain chain, 
			System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			// A server certificate is accepted only when the platform reported no policy errors.
			return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
		}

		/// <summary>
		/// Depth-first walk that lists a folder, caches its entries, then recurses into each entry
		/// flagged IsFolder. Cancellation is checked before each listing and before each entry and
		/// returns CResult.Cancelled. The first failure stops the walk, and folders cached so far
		/// stay cached. oProgress is used without a null check, unlike in SendFile.
		/// </summary>
		public virtual CResult CacheTccFolderStructure(string sFilespaceID, string sTccFolder, CTccFolderCache oFolderCache, IProgress oProgress )
		{
			try
			{
				sTccFolder = CTccPath.Clean(sTccFolder, true);
				if ( oProgress.IsCancelled() )
				{
					return CResult.Cancelled;
				}
				List<FileEntry> aTccFiles = null;
				CResult oFileListResult = Get().GetFileList( sFilespaceID, sTccFolder, out aTccFiles );
				if ( oFileListResult.Failed() )
				{
					return oFileListResult;
				}
				oFolderCache.AddFolder( sTccFolder, aTccFiles );
				foreach( FileEntry oFileEntry in aTccFiles )
				{
					if ( oProgress.IsCancelled() )
					{
						return CResult.Cancelled;
					}
					if ( oFileEntry.IsFolder )
					{
						// The child path joins the cleaned parent and the entry name, then is
						// cleaned again before recursing.
						string sFolder = CTccPath.Clean( sTccFolder + oFileEntry.FileName, true );
						CResult oChildStructureResult = CacheTccFolderStructure( sFilespaceID, sFolder, oFolderCache, oProgress );
						if ( oChildStructureResult.Failed() )
						{
							return oChildStructureResult;
						}
					}
				}
				return CResult.Success;
			}
			catch ( Exception oException )
			{
				return CResult.FromException( oException );
			}
		}

		#endregion
	}
}
