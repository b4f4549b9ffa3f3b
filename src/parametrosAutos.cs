/// <summary>
/// One car of the roster (staticVars.inicializaAutos): its name, its four ratings, its saved value
/// from autosPrefsParams and its price.
/// </summary>
public class parametrosAutos {

	public string nombre;
	public int parametro1;
	public int parametro2;
	public int parametro3;
	public int parametro4;
	public int preferencia;
	public int precio;

	public void seteaParametros(string nombre,int parametro1,int parametro2,int parametro3,int parametro4,int preferencia,int precio){
		this.nombre=nombre;
		this.parametro1=parametro1;
		this.parametro2=parametro2;
		this.parametro3=parametro3;
		this.parametro4=parametro4;
		this.preferencia=preferencia;
		this.precio=precio;
	}
}
