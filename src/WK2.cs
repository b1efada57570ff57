//
// Summary:
//     Wektor dwuwymiarowy (x, y).
public struct WK2
{
	public double x;

	public double y;

	public WK2(double x, double y)
	{
		this.x = x;
		this.y = y;
	}

	//
	// Summary:
	//     Dodaje wektor w do tego wektora (+=).
	//
	// Parameters:
	//   w:
	//     Dodawany wektor.
	public void op_AdditionAssignment(ref WK2 w)
	{
		x += w.x;
		y += w.y;
	}

	//
	// Summary:
	//     Wektor przeciwny.
	//
	// Returns:
	//     Wektor (-x, -y).
	public WK2 op_UnaryNegation()
	{
		WK2 result = new WK2(-x, -y);
		return result;
	}
}
