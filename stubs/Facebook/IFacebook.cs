// Stand-in for the Facebook SDK's (a sign-in service, not rebuilt) interface of a platform implementation.
namespace Facebook;

public interface IFacebook
{
}
