namespace EnumAttributes
{
}
