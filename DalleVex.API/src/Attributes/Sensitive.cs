namespace DalleVex.API.Attributes.Sensitive
{
}
