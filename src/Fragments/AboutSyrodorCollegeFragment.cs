namespace Syrodor.Fragments {
	/// <summary>
	/// The college's page: the About screen showing the installed about_syrodor_college.html.
	/// </summary>
	public class AboutSyrodorCollegeFragment : AboutFragment {
		protected override string AboutSyrodorPath { get { return new PathHelper().HtmlFile("about_syrodor_college.html"); } }

		protected override int ActionBarTitle {
			get { return Resource.String.about_syrodor_real_estate_college; }
		}
	}
}
