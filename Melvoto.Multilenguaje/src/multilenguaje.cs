/*
 * Looks up localized strings from resources embedded under this class's type and sets the current
 * thread's culture. The static readonly _instancia runs the constructor when the type initializes,
 * which creates the shared ResourceManager, so callers never need to construct an object.
 * SetCultura changes CurrentUICulture, which GetString then uses for lookups. textoMultilenguaje
 * is a tolerant wrapper that uppercases the key and hides lookup failures.
 */
using System;
using System.Resources;
using System.Globalization;
using System.Threading;

namespace Melvoto.Multilenguaje
{
	public sealed class multilenguaje
	{
		public enum TipoCultura
		{
			Castellano
		}
		private static readonly multilenguaje _instancia=new multilenguaje();
		private static ResourceManager _ResourceManager;

		/// <summary>
		/// Constructor por defecto de multilenguaje
		/// </summary>
		public multilenguaje() {

			// The manager uses this type's full name as the resource base name inside its own
			// assembly; every new instance replaces the shared static manager.
			_ResourceManager = new ResourceManager(GetType());
		}

		/// <summary>
		/// Devuelve la cadena de recursos asociada al código indicado
		/// </summary>
		public static string GetString(string _Codigo) {

			try{

				if(string.IsNullOrEmpty(_Codigo)) {

					return string.Empty;
				}

				// A null culture means the thread's CurrentUICulture is used; a key absent from
				// every resource set returns null instead of throwing.
				return _ResourceManager.GetString(_Codigo,null);			

			}catch (ArgumentNullException Ex) {
				
				throw new ArgumentNullException(

					"ArgumentNullException: The name parameter is a null reference\n" +
					" [ No existe la cadena : " + _Codigo + " en el idioma " + 
					Thread.CurrentThread.CurrentUICulture.ToString() + " ]\n\n" + 
                    Ex.ToString());

			} catch (InvalidOperationException Ex){

				throw new InvalidOperationException(

					"InvalidOperationException: The value of the specified resource is not a String\n" +
					" [ No existe la cadena : " + _Codigo + " en el idioma " + 
					Thread.CurrentThread.CurrentUICulture.ToString() + " ]\n\n" + 
					Ex.ToString());

			}catch (MissingManifestResourceException Ex) {

				throw new MissingManifestResourceException(

					"MissingManifestResourceException: No usable set of resources has been found, and there are no neutral culture resources\n" +
					" [ No existe la cadena : " + _Codigo + " en el idioma " + 
					Thread.CurrentThread.CurrentUICulture.ToString() + " ]\n\n" + 
					Ex.ToString());

			}
			catch (Exception) {

				// Any other failure falls back to returning the key itself as the text.
				return _Codigo;			
			}

		}



		/// <summary>
		/// Establece la cultura del hilo actual
		/// </summary>
		public static void SetCultura(TipoCultura _Cultura) {

			try {

				// Both cultures become es-ES whatever value is passed; _Cultura is read only for
				// the error message.
				Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES");
				Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");

			}
			catch (Exception Ex) {

				throw new Exception("Error: la cultura indicada [" + _Cultura.ToString() + "] no es válida.\n\nMás información :\n\n" + Ex.ToString());

			}
		}


		/// <summary>
		/// Devuelve el texto asociado a la cadena indicada en mayúsculas
		/// </summary>
		public static string textoMultilenguaje(string cadena) {

			string texto = string.Empty;

			try
			{
				// The key is uppercased, so "aceptar" is looked up as "ACEPTAR". A null cadena, or
				// any exception rethrown by GetString, is a SystemException and leaves texto
				// empty.
				texto=multilenguaje.GetString(cadena.ToUpper());
			} 
			catch (System.SystemException)
			{
			}

			return texto;	
		}



    }
}
