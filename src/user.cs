/*
 * Holds one account's profile fields plus local paths for its profile and background images.
 */
namespace BrariTia
{
	public class user
	{
		// twitter info
		public string	name;
		public string	screen_name;
		public string	profile_image_url;
		public string	url;
		public string	profile_background_image_url;
		public string	ImagePath;
		public string	BGImagePath;

		public user()
		{
		}
	}
}
