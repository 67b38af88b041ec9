/// <summary>
/// Pieza del crucigrama usado en refuerzo.
/// </summary>
public class CellIngles5 {
    /// <summary>
    /// Group, IndexGameObjectPosition and Cross are plain stored values without checks; whatever is
    /// set is returned unchanged.
    /// </summary>
    private int group;
    private int indexGameObjectPosition;
    private bool cross;
    /// <summary>
    /// Starts at -1, so a cell never given an Answerindex reads -1, apart from any zero-based
    /// index.
    /// </summary>
    private int answerindex = -1;

    public CellIngles5 ()
    {
    }


	public int Group {

		get {
			return this.group;
		}
		set {
			group = value;
		}
	}

	public int Answerindex {

		get {
			return this.answerindex;
		}
		set {
            answerindex = value;
		}
	}


	public int IndexGameObjectPosition {
		get {
			return indexGameObjectPosition;
		}
		set {
			indexGameObjectPosition = value;
		}
	}
		
	public bool Cross {
		get {
			return cross;
		}
		set {
			cross = value;
		}
	}
}
