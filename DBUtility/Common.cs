namespace oa_manage.Common
{
}
