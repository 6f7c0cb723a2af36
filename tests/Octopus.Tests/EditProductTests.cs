namespace Octopus.Tests
{
}
