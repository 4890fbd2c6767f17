/*
 * Defines byte-sized status codes numbered 0 through 9 in declaration order.
 */
namespace _MapJob
{
    public enum ErrorsMap : byte
    {
        /// <summary>
        /// OK is zero, so an uninitialized value reads as OK; reordering renumbers every member.
        /// </summary>
        OK,
        NoEsFileTrabajo,
        NoEsFilePrescripcion,
        NoOpenFile,
        ErrorProcessDato,
        ProblemTableDosisVsTablePolygone,
        ProblemTablaDosis,
        NoMatchTypeShape,
        FalloCargaPoligonos,
        ErrorAlCrearArchivos,
    };
}
