/*
 * Keeps two in-memory tables and saves each to, or loads it from, an XML file named by a folder
 * plus a file name joined with a backslash. One table pairs file paths with codes. The other holds
 * backup header values and a list of per-year entity records. guardar writes the list with an
 * indenting XmlTextWriter, and abrir reads it back line by line, so loading depends on that
 * one-element-per-line layout. File-level failures are caught into a private lastError and
 * reported as false. cerrar clears the path, name, error and list before reuse.
 */
using System;
using System.IO;

namespace Interfaces_Publicas
{
	public class UtilidadesPublicas
	{
		public UtilidadesPublicas()
		{
		}


		/// <summary>
		/// Table of path/code pairs. It is filled by abrir or addFichero and written by guardar.
		/// </summary>
		public class TablaIntegridadFicheros
		{


			/// <summary>
			/// Passes straight through to the list, so an index outside 0..numeroFicheros()-1
			/// throws ArgumentOutOfRangeException.
			/// </summary>
			public UtilidadesPublicas.TablaIntegridadFicheros.HashFichero this[int index]
			{
				get{return this.listaFicheros[index];}
				set{listaFicheros[index] = value;}
			}


			private System.Collections.Generic.List<UtilidadesPublicas.TablaIntegridadFicheros.HashFichero> listaFicheros = new System.Collections.Generic.List<UtilidadesPublicas.TablaIntegridadFicheros.HashFichero>();
			/// <summary>
			/// Set only by the catch blocks of abrir and guardar, and cleared by cerrar. It is read
			/// only through the private getLastError.
			/// </summary>
			private Exception lastError;

			/// <summary>
			/// Remembered by abrir and guardar(path, name) so the parameterless guardar writes back
			/// to the same file. String concatenation treats these as empty once cerrar has nulled
			/// them.
			/// </summary>
			private string rutaFichero;
			private string nombreFichero;

			/// <summary>
			/// A value type, so addFichero stores a copy, and delFichero matches on both fields
			/// through default struct equality.
			/// </summary>
			public struct HashFichero
			{
				public string Ruta;
				public string Codigo;
			}//HashFichero

			private Exception getLastError()
			{
				return lastError;
			}//getLastError

			/// <summary>
			/// A null or empty name falls back to the default. Records are appended to whatever the
			/// list already holds, so call cerrar first to avoid duplicates. Any exception from
			/// opening or reading is kept in lastError and gives false.
			/// </summary>
			public bool abrir(string pathFichero, string nombreFicheroXML)
			{
				this.rutaFichero=pathFichero;
				this.nombreFichero=string.IsNullOrEmpty(nombreFicheroXML) ? "TablaHash.xml":nombreFicheroXML;
				try
				{
					StreamReader srFichero=new StreamReader(this.rutaFichero+"\\"+this.nombreFichero);
					bool dvuelta=this.abrir(srFichero);
					srFichero.Close();
					return dvuelta;
				}
				catch(Exception e)
				{
					this.lastError=e;
					return false;
				}
			}//abrir

			/// <summary>
			/// Reads until EndOfStream without closing the reader, which stays owned by the caller.
			/// It returns true whatever the content, and read exceptions are not caught here.
			/// </summary>
			public bool abrir(StreamReader streamReaderXML)
			{
				UtilidadesPublicas.TablaIntegridadFicheros.HashFichero hashFichero=new UtilidadesPublicas.TablaIntegridadFicheros.HashFichero();
				string sRegistro;


				while(!streamReaderXML.EndOfStream)
				{
					// Parsing is line by line, not real XML. Each tag must sit on its own line
					// with its value, as the indented writer produces. The path is unescaped, so
					// "&amp;" written by the writer comes back as "&".
					sRegistro=streamReaderXML.ReadLine().Trim();
					// LastIndexOf != -1 works as "contains". A <Fichero> line starts a fresh
					// record, tag lines fill it, and </Fichero> adds it. A record without
					// </Fichero> is never stored.
					if(sRegistro.LastIndexOf("<Fichero>")!=-1)
					{
						hashFichero=new UtilidadesPublicas.TablaIntegridadFicheros.HashFichero();
					}
					// An element written empty comes out as "<Ruta />", which this test does not
					// match, so an empty path is loaded back as null.
					if(sRegistro.LastIndexOf("<Ruta>")!=-1)
					{
						sRegistro=sRegistro.Replace("<Ruta>","");
						sRegistro=sRegistro.Replace("</Ruta>","");
						hashFichero.Ruta=System.Net.WebUtility.HtmlDecode(sRegistro);
					}
					if(sRegistro.LastIndexOf("<Codigo>")!=-1)
					{
						sRegistro=sRegistro.Replace("<Codigo>","");
						sRegistro=sRegistro.Replace("</Codigo>","");
						// Unlike Ruta, the code is taken as written, with no entity decoding.
						hashFichero.Codigo=sRegistro;
					}
					if(sRegistro.LastIndexOf("</Fichero>")!=-1)
					{
						this.addFichero(hashFichero);
					}
				}
				return true;
			}//abrir

			/// <summary>
			/// Keys are paths. Dictionary.Add throws on a repeated path or a null Ruta, and neither
			/// case is caught, so the exception reaches the caller.
			/// </summary>
			public System.Collections.Generic.Dictionary<string, string> RellenarDiccionario()
			{
				System.Collections.Generic.Dictionary<string, string> hashDiccionario = new System.Collections.Generic.Dictionary<string, string>();
				foreach(UtilidadesPublicas.TablaIntegridadFicheros.HashFichero hashFichero in this.listaFicheros)
				{
					hashDiccionario.Add(hashFichero.Ruta, hashFichero.Codigo);
				}
				return hashDiccionario;
			}//RellenarDiccionario

			public bool guardar(string pathFichero, string nombreFicheroXML)
			{
				this.rutaFichero=pathFichero;
				this.nombreFichero=string.IsNullOrEmpty(nombreFicheroXML) ? "TablaHash.xml":nombreFicheroXML;
				return this.guardar();
			}//guardar

			/// <summary>
			/// The file is created anew, replacing any existing one. Indented formatting puts each
			/// Ruta and Codigo on its own line, which abrir relies on. WriteElementString escapes
			/// "&amp;" and "&lt;" in values.
			/// </summary>
			public bool guardar()
			{
				try
				{
					string sPathCompleto=this.rutaFichero+"\\"+this.nombreFichero;
					System.Xml.XmlTextWriter xmlWriter=new System.Xml.XmlTextWriter(sPathCompleto, System.Text.Encoding.UTF8);
					xmlWriter.Formatting=System.Xml.Formatting.Indented;

					xmlWriter.WriteStartDocument();
					xmlWriter.WriteStartElement("InfoFicheros");
					foreach(UtilidadesPublicas.TablaIntegridadFicheros.HashFichero Fich in this.listaFicheros)
					{
						xmlWriter.WriteStartElement("Fichero");
						xmlWriter.WriteElementString("Ruta", Fich.Ruta);
						xmlWriter.WriteElementString("Codigo", Fich.Codigo);
						xmlWriter.WriteEndElement();//Fin de Fichero
					}

					xmlWriter.WriteEndElement();//Fin de InfoFicheros
					xmlWriter.WriteEndDocument();
					xmlWriter.Close();
				}
				catch(Exception ex)
				{
					this.lastError=ex;
					return false;
				}
				return true;
			}//guardar

			/// <summary>
			/// Call between tables so abrir does not append to old records. The list is replaced
			/// rather than cleared.
			/// </summary>
			public void cerrar()
			{
				this.rutaFichero=null;
				this.nombreFichero=null;
				this.lastError=null;
				this.listaFicheros=new System.Collections.Generic.List<UtilidadesPublicas.TablaIntegridadFicheros.HashFichero>();
			}//cerrar
			#region MetodosListaFicheros
			public void addFichero(UtilidadesPublicas.TablaIntegridadFicheros.HashFichero Fichero)
			{
				this.listaFicheros.Add(Fichero);
			}//addFichero

			/// <summary>
			/// Removes only the first entry equal in both fields, and does nothing if none matches.
			/// </summary>
			public void delFichero(UtilidadesPublicas.TablaIntegridadFicheros.HashFichero Fichero)
			{
				this.listaFicheros.Remove(Fichero);
				return;
			}

			public int numeroFicheros()
			{
				return this.listaFicheros.Count;
			}//numeroFicheros
			#endregion
		}//TablaIntegridadFicheros

		/// <summary>
		/// Backup index: header values written before a list of entity records.
		/// </summary>
		public class TablaIndiceBackup
		{
			#region "Propiedades"
			/// <summary>
			/// Public header values. abrir fills all of them, but guardar ignores fecha and hora
			/// and writes the current clock instead.
			/// </summary>
			public TipoBackup tipoBackup;
			public string fecha;
			public string hora;
			public string usuario;
			public string version;
			public string release_ContabilidadExterna;
			public string version_ContabilidadExterna;
			/// <summary>
			/// usuario is the enum's zero value, so it is what a new instance holds until abrir or
			/// the caller sets another.
			/// </summary>
			public enum TipoBackup
			{
				usuario, automatico
			}

			public UtilidadesPublicas.TablaIndiceBackup.informacionEntidad this[int index]
			{
				get{return this.listaEntidades[index];}
				set{this.listaEntidades[index] = value;}
			}


			/// <summary>
			/// AnoEjer and idEjercicio default to 0 and stay 0 when their text cannot be converted.
			/// </summary>
			public struct informacionEntidad
			{
				public string Ruta;
				public string Servidor;
				public string Codigo;
				public string Nombre;
				public int AnoEjer;
				public string Aplicacion;
				public int idEjercicio;
			}//informacionEntidad
			#endregion

			private System.Collections.Generic.List<UtilidadesPublicas.TablaIndiceBackup.informacionEntidad> listaEntidades = new System.Collections.Generic.List<UtilidadesPublicas.TablaIndiceBackup.informacionEntidad>();
			private Exception lastError;

			private string rutaFichero;
			private string nombreFichero;
			private Exception getLastError()
			{
				return lastError;
			}//getLastError

			public bool abrir(string pathFichero, string nombreFicheroXML)
			{
				this.rutaFichero=pathFichero;
				this.nombreFichero=string.IsNullOrEmpty(nombreFicheroXML) ? "TablaContenido.xml":nombreFicheroXML;
				try
				{
					StreamReader srFichero=new StreamReader(this.rutaFichero+"\\"+this.nombreFichero);
					bool dvuelta=this.abrir(srFichero);
					srFichero.Close();
					return dvuelta;
				}
				catch(Exception e)
				{
					this.lastError=e;
					return false;
				}
			}//abrir

			/// <summary>
			/// Same line-by-line scheme as the integrity table. Header tags are recognised on any
			/// line, and entity tags fill the record opened by &lt;Ejercicio&gt;.
			/// </summary>
			public bool abrir(StreamReader streamReaderXML)
			{
				UtilidadesPublicas.TablaIndiceBackup.informacionEntidad informacionEntidad=new UtilidadesPublicas.TablaIndiceBackup.informacionEntidad();
				string RegistroXML;
				bool dVuelta=true;


				while(!streamReaderXML.EndOfStream && dVuelta!=false)
				{
					RegistroXML=streamReaderXML.ReadLine().Trim();

					if(RegistroXML.LastIndexOf("<TipoBackup>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<TipoBackup>","");
						RegistroXML=RegistroXML.Replace("</TipoBackup>","");
						// The comparison ignores case, so "Automatico" and "AUTOMATICO" both
						// match. Any other text leaves tipoBackup unchanged.
						if(RegistroXML.ToUpper()=="AUTOMATICO")
						{
							this.tipoBackup=TipoBackup.automatico;
						}
						if(RegistroXML.ToUpper()=="USUARIO")
						{
							this.tipoBackup=TipoBackup.usuario;
						}
					}
					if(RegistroXML.LastIndexOf("<Fecha>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<Fecha>","");
						RegistroXML=RegistroXML.Replace("</Fecha>","");
						this.fecha=RegistroXML;
					}
					if(RegistroXML.LastIndexOf("<Hora>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<Hora>","");
						RegistroXML=RegistroXML.Replace("</Hora>","");
						this.hora=RegistroXML;
					}
					if(RegistroXML.LastIndexOf("<Usuario>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<Usuario>","");
						RegistroXML=RegistroXML.Replace("</Usuario>","");
						this.usuario=RegistroXML;
					}
					// "<Version>" does not match a "<Version Prog. Externo>" line, because the
					// character after "Version" there is a space, not ">".
					if(RegistroXML.LastIndexOf("<Version>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<Version>","");
						RegistroXML=RegistroXML.Replace("</Version>","");
						this.version=RegistroXML;
					}

					if(RegistroXML.LastIndexOf("<Ejercicio>")!=-1)
					{
						informacionEntidad=new UtilidadesPublicas.TablaIndiceBackup.informacionEntidad();
					}
					if(RegistroXML.LastIndexOf("<Ruta>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<Ruta>","");
						RegistroXML=RegistroXML.Replace("</Ruta>","");
						informacionEntidad.Ruta=System.Net.WebUtility.HtmlDecode(RegistroXML);
					}
					if(RegistroXML.LastIndexOf("<Servidor>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<Servidor>","");
						RegistroXML=RegistroXML.Replace("</Servidor>","");
						informacionEntidad.Servidor=RegistroXML;
					}
					if(RegistroXML.LastIndexOf("<Codigo>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<Codigo>","");
						RegistroXML=RegistroXML.Replace("</Codigo>","");
						informacionEntidad.Codigo=RegistroXML;
					}
					if(RegistroXML.LastIndexOf("<Nombre>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<Nombre>","");
						RegistroXML=RegistroXML.Replace("</Nombre>","");
						informacionEntidad.Nombre=RegistroXML;
					}
					if(RegistroXML.LastIndexOf("<AnoEjer>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<AnoEjer>","");
						RegistroXML=RegistroXML.Replace("</AnoEjer>","");
						// A bad number is swallowed. For example "abc" throws FormatException, and
						// the field keeps 0 from the new record.
						try
						{
							informacionEntidad.AnoEjer=Convert.ToInt32(RegistroXML);
						}
						catch{}
					}
					if(RegistroXML.LastIndexOf("<Aplicacion>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<Aplicacion>","");
						RegistroXML=RegistroXML.Replace("</Aplicacion>","");
						informacionEntidad.Aplicacion=RegistroXML;
					}
					if(RegistroXML.LastIndexOf("<IDEjer>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<IDEjer>","");
						RegistroXML=RegistroXML.Replace("</IDEjer>","");
						try
						{
							informacionEntidad.idEjercicio=Convert.ToInt32(RegistroXML);
						}
						catch{}
					}
					// Only here is the record stored, so one left unclosed at the end of the
					// stream is lost.
					if(RegistroXML.LastIndexOf("</Ejercicio>")!=-1)
					{
						this.addEntidad(informacionEntidad);
					}

					if(RegistroXML.LastIndexOf("<Version Prog. Externo>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<Version Prog. Externo>","");
						RegistroXML=RegistroXML.Replace("</Version Prog. Externo>","");
						this.version_ContabilidadExterna=RegistroXML;
					}
					if(RegistroXML.LastIndexOf("<Release Prog. Externo>")!=-1)
					{
						RegistroXML=RegistroXML.Replace("<Release Prog. Externo>","");
						RegistroXML=RegistroXML.Replace("</Release Prog. Externo>","");
						this.release_ContabilidadExterna=RegistroXML;
					}
				}
				return true;
			}//abrir

			public bool guardar(string pathFichero, string nombreFicheroXML)
			{
				this.rutaFichero=pathFichero;
				this.nombreFichero=string.IsNullOrEmpty(nombreFicheroXML) ? "TablaContenido.xml":nombreFicheroXML;
				return this.guardar();
			}//guardar

			public bool guardar()
			{
				try
				{
					string sPathCompleto=this.rutaFichero+"\\"+this.nombreFichero;
					System.Xml.XmlTextWriter xmlWriter=new System.Xml.XmlTextWriter(sPathCompleto, System.Text.Encoding.UTF8);
					xmlWriter.Formatting=System.Xml.Formatting.Indented;

					xmlWriter.WriteStartDocument();
					xmlWriter.WriteStartElement("InfoEjercicios");//Inicio de InfoEjercicios

					// Any tipoBackup value other than automatico is written as "usuario".
					if(this.tipoBackup==TipoBackup.automatico)
					{
						xmlWriter.WriteElementString("TipoBackup","automatico");
					}
					else
					{
						xmlWriter.WriteElementString("TipoBackup","usuario");
					}

					// The clock is written in the layout "10/06/2007 11:34:15" whatever the culture:
					// ten date characters, a space, then the time. Length 18 would mean a one-digit
					// hour, padded here to two digits.
					string AuxFecha=System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
					//10/06/2007 11:34:15
					if(AuxFecha.Length>10)
					{
						// From "10/06/2007 11:34:15", Substring(0,10) gives "10/06/2007", and
						// Substring(11,8) below gives "11:34:15".
						xmlWriter.WriteElementString("Fecha",AuxFecha.Substring(0,10));
						if(AuxFecha.Length==18)
						{
							xmlWriter.WriteElementString("Hora","0"+AuxFecha.Substring(11,7));
						}
						else if(AuxFecha.Length==19)
						{
							xmlWriter.WriteElementString("Hora",AuxFecha.Substring(11,8));
						}
					}

					// The reader does not depend on this order, since each tag is matched
					// separately wherever it appears.
					xmlWriter.WriteElementString("Version",this.version);
					xmlWriter.WriteElementString("Version Prog. Externo",this.version_ContabilidadExterna);
					xmlWriter.WriteElementString("Release Prog. Externo",this.release_ContabilidadExterna);
					xmlWriter.WriteElementString("Usuario",this.usuario);
					foreach(UtilidadesPublicas.TablaIndiceBackup.informacionEntidad informacionEntidad in this.listaEntidades)
					{
						xmlWriter.WriteStartElement("Ejercicio");
						xmlWriter.WriteElementString("Ruta", informacionEntidad.Ruta);
						xmlWriter.WriteElementString("Servidor", informacionEntidad.Servidor);
						xmlWriter.WriteElementString("Codigo", informacionEntidad.Codigo);
						xmlWriter.WriteElementString("Nombre", informacionEntidad.Nombre);
						// Both integers are written with ToString and read back by abrir through
						// Convert.ToInt32.
						xmlWriter.WriteElementString("AnoEjer", informacionEntidad.AnoEjer.ToString());
						xmlWriter.WriteElementString("Aplicacion", informacionEntidad.Aplicacion);
						xmlWriter.WriteElementString("IDEjer", informacionEntidad.idEjercicio.ToString());
						xmlWriter.WriteEndElement();//Fin de Ejercicio
					}

					xmlWriter.WriteEndElement();//Fin de InfoEjercicios
					xmlWriter.WriteEndDocument();
					xmlWriter.Close();
				}
				catch(Exception ex)
				{
					this.lastError=ex;
					return false;
				}
				return true;
			}//guardar

			/// <summary>
			/// Unlike the list, path and error, the header fields (tipoBackup, fecha, usuario,
			/// versions) keep their values.
			/// </summary>
			public void cerrar()
			{
				this.rutaFichero=null;
				this.nombreFichero=null;
				this.lastError=null;
				this.listaEntidades=new System.Collections.Generic.List<UtilidadesPublicas.TablaIndiceBackup.informacionEntidad>();
			}//cerrar
			#region MetodosListaBackups
			public void addEntidad(UtilidadesPublicas.TablaIndiceBackup.informacionEntidad entidad)
			{
				this.listaEntidades.Add(entidad);
			}//addEntidad

			/// <summary>
			/// Equality covers all seven fields, so an entry is removed only if every field
			/// matches. Only the first such entry is removed.
			/// </summary>
			public void delEntidad(UtilidadesPublicas.TablaIndiceBackup.informacionEntidad entidad)
			{
				this.listaEntidades.Remove(entidad);
				return;
			}

			public int numeroEntidades()
			{
				return this.listaEntidades.Count;
			}//numeroEntidades
			#endregion

		}//TablaIndiceBackup
	}//UtilidadesPublicas
}//Interfaces_Publicas
