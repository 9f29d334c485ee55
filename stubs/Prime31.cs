// Stand-in for the ad plug-in: only its namespace, which RemoveStuff imports and from which it calls
// nothing.
namespace Prime31 { }
