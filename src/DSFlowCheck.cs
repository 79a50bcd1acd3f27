/*
 * Returns an empty string for every command and parameter set.
 */
namespace OblaRio
{
	public static class DSFlowCheck
	{
		public static string CheckFlowFunction(string inCmd, string inPrm1, string inPrm2, string inPrm3)
		{
			string prmRes;

			prmRes = "";

			return (prmRes);
		}
	}

}
