// The report sources name this namespace; its data set is DataSetHA.
namespace GenericoE.DataSetInformes
{
}
