// Namespace that callers of this assembly name in using directives but take nothing from.
namespace CommonConverters.Extensions { }
