using System.Windows.Forms;

namespace BreakTimer
{
	// Сообщает об окончании перерыва; отсчет работы начнется после закрытия
	public partial class ReadyForm : Form
	{
		public ReadyForm()
		{
			// okButton is the AcceptButton and closes the form with DialogResult.OK.
			InitializeComponent();
		}
	} // class ReadyForm
} // namespace
