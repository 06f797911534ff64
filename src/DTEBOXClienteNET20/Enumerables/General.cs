namespace DTEBoxCliente
{
	/// <summary>
	/// Enumerador para los tipos de libro
	/// </summary>
	public enum TipoLibro
	{
		Mensual = 0,
		Especial = 1,
		Rectifica = 2
	}

	/// <summary>
	/// Enumerador para los tipos de envio
	/// </summary>
	public enum TipoEnvio
	{
		Ninguno = 0,
		Parcial = 1,
		Final = 2,
		Total = 3,
		Ajuste = 4
	}

	/// <summary>
	/// Enumerador para los tipos de operacion
	/// </summary>
	public enum TipoOperacion
	{
		Compra = 0,
		Venta = 1
	}

	/// <summary>
	/// Enumerador para los tipos de documentos
	/// </summary>
	public enum TipoDocumento
	{
		/// <summary>
		/// Each value equals its name's number, but the list isn't in numeric order (66 precedes
		/// 43).
		/// </summary>
		TIPO_33 = 33,
		TIPO_34 = 34,
		TIPO_39 = 39,
		TIPO_41 = 41,
		TIPO_66 = 66,
		TIPO_43 = 43,
		TIPO_46 = 46,
		TIPO_52 = 52,
		TIPO_56 = 56,
		TIPO_61 = 61,
		TIPO_96 = 96,
		TIPO_97 = 97,
		TIPO_98 = 98,
		TIPO_99 = 99,
		TIPO_100 = 100,
		TIPO_110 = 110,
		TIPO_111 = 111,
		TIPO_112 = 112
	}

	/// <summary>
	/// Enumerador para los tipos de conciliacion de DTE
	/// </summary>
	public enum TipoRetornoConciliacion
	{
		Todos = 'T',
		Diferencia = 'D'
	}

	/// <summary>
	/// Enumerador para los tipos de recepción de DTE
	/// </summary>
	public enum TipoRespuestaComercial
	{
		/// <summary>
		/// Also character codes: 'A' is 65, 'R' is 82.
		/// </summary>
		Aceptacion = 'A',
		Rechazo = 'R'
	}

	/// <summary>
	/// Enumerador para tipo de timbre PDF417 (Fuente o Imagen)
	/// </summary>
	public enum TipoPdf417
	{
		Fuente = 1,
		Imagen = 2
	}

}
