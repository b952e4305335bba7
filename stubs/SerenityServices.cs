// Stand-in for Serenity.Services, which NuGet does not serve: AppSettings.cs and OlxUserData.cs
// import the namespace and use nothing in it.
namespace Serenity.Services
{
}
