using System.Windows.Forms;

namespace GAMDiskVerifier
{
	public partial class VerifierMain : Form
	{
	}
}
