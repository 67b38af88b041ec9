/*
 * Holds one game's catalogue data: name, description, URLs, a loaded icon texture, title and scene
 * settings, subject, course, level limits and a list of star types. Each value is reached through
 * a get/set property over a private field, with no checks on what is stored.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectJuego {
	
	private string nombre;
	private string descripcion;
	private string juegourl;
	private string iconourl;
	private Texture2D iconoTexture2d;
	private string configtitle;
	private string configscenegame;
	private string configtitleWelcome;
	private int configsubject;
	private int configcourse;
	private int configgameid;
	private string configcoursetitle;
	private int configimagebackgroundlevel;
	private List<int> myListTypeStars;

    /// <summary>
    /// A new instance starts at level 1 with a maximum of 4. The setters accept any value, so
    /// nothing keeps Configgamelevel within ConfigMaxgamelevel.
    /// </summary>
    private int configgamelevel = 1;
    private int configMaxgamelevel = 4;

	/// <summary>
	/// The list is null until assigned, and the getter hands out the same list object, so changes
	/// made through it are seen by every holder of this instance.
	/// </summary>
	public List<int> MyListTypeStars {
		get {
			return myListTypeStars;
		}
		set {
			myListTypeStars = value;
		}
	}

	public int ConfigMaxgamelevel {
		get {
			return configMaxgamelevel;
		}
		set {
			configMaxgamelevel = value;
		}
	}

	public int Configimagebackgroundlevel {
		get {
			return configimagebackgroundlevel;
		}
		set {
			configimagebackgroundlevel = value;
		}
	}

	public string Configcoursetitle {
		get {
			return configcoursetitle;
		}
		set {
			configcoursetitle = value;
		}
	}
    
	public int Configgamelevel {
		get {
            return configgamelevel;
		}
		set {
			configgamelevel = value;
		}
	}


	public int Configgameid {
		get {
			return configgameid;
		}
		set {
			configgameid = value;
		}
	}
	
    public int Configsubject {
        get {
            return configsubject;
        }
        set {
            configsubject = value;
        }
    }
    
    public int Configcourse {
        get {
            return configcourse;
        }
        set {
            configcourse = value;
        }
    }

    public string Configtitle {
        get {
            return configtitle;
        }
        set {
            configtitle = value;
        }
    }

    public string Configscenegame {
        get {
            return configscenegame;
        }
        set {
            configscenegame = value;
        }
    }

    public string ConfigtitleWelcome {
        get {
            return configtitleWelcome;
        }
        set {
            configtitleWelcome = value;
        }
    }

    public string Juegourl {
		get {
			return juegourl;
		}
		set {
			juegourl = value;
		}
	}
	
	public string Iconourl {
		get {
			return iconourl;
		}
		set {
			iconourl = value;
		}
	}
	
	/// <summary>
	/// Stores the texture object itself, separately from Iconourl; setting one leaves the other
	/// unchanged.
	/// </summary>
	public Texture2D IconoTexture2d {
	    get {
	        return iconoTexture2d;
	    }
	    set {
	        iconoTexture2d = value;
	    }
	}
    
    public string Nombre {
	    get {
	        return nombre;
	    }
	    set {
	        nombre = value;
	    }
    }
    
    public string Descripcion {
	    get {
	        return descripcion;
	    }
	    set {
	        descripcion = value;
	    }
    }
}
