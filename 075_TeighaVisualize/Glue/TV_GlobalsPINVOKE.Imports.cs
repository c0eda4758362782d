namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

// P/Invoke declarations of the native wrapper library, one for each function the wrapper classes call.
partial class TV_GlobalsPINVOKE {
    [DllImport("TV", EntryPoint="CSharp_MarshalOdTvDCPointArray")]
    public static extern IntPtr MarshalOdTvDCPointArray(Teigha.Visualize.OdTvDCPoint[] jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_Add")]
    public static extern void OdGePoint3dVecArray_Add(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_AddRange")]
    public static extern void OdGePoint3dVecArray_AddRange(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_Clear")]
    public static extern void OdGePoint3dVecArray_Clear(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_GetRange")]
    public static extern IntPtr OdGePoint3dVecArray_GetRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_Insert")]
    public static extern void OdGePoint3dVecArray_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_InsertRange")]
    public static extern void OdGePoint3dVecArray_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_RemoveAt")]
    public static extern void OdGePoint3dVecArray_RemoveAt(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_RemoveRange")]
    public static extern void OdGePoint3dVecArray_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_Repeat")]
    public static extern IntPtr OdGePoint3dVecArray_Repeat(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_Reverse__SWIG_0")]
    public static extern void OdGePoint3dVecArray_Reverse__SWIG_0(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_Reverse__SWIG_1")]
    public static extern void OdGePoint3dVecArray_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_SetRange")]
    public static extern void OdGePoint3dVecArray_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_capacity")]
    public static extern uint OdGePoint3dVecArray_capacity(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_getitem")]
    public static extern IntPtr OdGePoint3dVecArray_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_getitemcopy")]
    public static extern IntPtr OdGePoint3dVecArray_getitemcopy(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_reserve")]
    public static extern void OdGePoint3dVecArray_reserve(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_setitem")]
    public static extern void OdGePoint3dVecArray_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdGePoint3dVecArray_size")]
    public static extern uint OdGePoint3dVecArray_size(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvAnimation_isRunning")]
    public static extern bool OdTvAnimation_isRunning(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvAnimation_start")]
    public static extern bool OdTvAnimation_start(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvAnimation_step")]
    public static extern bool OdTvAnimation_step(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseAppendParams_getTransform")]
    public static extern IntPtr OdTvBaseAppendParams_getTransform(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseAppendParams_setTransform")]
    public static extern void OdTvBaseAppendParams_setTransform(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseExportParams_getFilePath")]
    public static extern string OdTvBaseExportParams_getFilePath(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseExportParams_setFilePath")]
    public static extern void OdTvBaseExportParams_setFilePath(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseIObjectPtr_isNull")]
    public static extern bool OdTvBaseIObjectPtr_isNull(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseImportParams_getFilePath")]
    public static extern string OdTvBaseImportParams_getFilePath(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseImportParams_getNeedCDATree")]
    public static extern bool OdTvBaseImportParams_getNeedCDATree(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseImportParams_getProfiling")]
    public static extern IntPtr OdTvBaseImportParams_getProfiling(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseImportParams_getProgressMeter")]
    public static extern IntPtr OdTvBaseImportParams_getProgressMeter(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseImportParams_getStreamBuffer")]
    public static extern IntPtr OdTvBaseImportParams_getStreamBuffer(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseImportParams_isA")]
    public static extern string OdTvBaseImportParams_isA(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseImportParams_setFilePath")]
    public static extern void OdTvBaseImportParams_setFilePath(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseImportParams_setNeedCDATree")]
    public static extern void OdTvBaseImportParams_setNeedCDATree(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseImportParams_setProfiling")]
    public static extern void OdTvBaseImportParams_setProfiling(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseImportParams_setProgressMeter")]
    public static extern void OdTvBaseImportParams_setProgressMeter(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBaseImportParams_setStreamBuffer")]
    public static extern void OdTvBaseImportParams_setStreamBuffer(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimAppendParams_SWIGUpcast")]
    public static extern IntPtr OdTvBimAppendParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_SWIGUpcast")]
    public static extern IntPtr OdTvBimImportParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_getBackground")]
    public static extern uint OdTvBimImportParams_getBackground(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_getClearEmptyObjects")]
    public static extern bool OdTvBimImportParams_getClearEmptyObjects(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_getDCRect")]
    public static extern IntPtr OdTvBimImportParams_getDCRect(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_getFeedbackForChooseCallback")]
    public static extern IntPtr OdTvBimImportParams_getFeedbackForChooseCallback(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_getObjectNaming")]
    public static extern bool OdTvBimImportParams_getObjectNaming(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_getStoreSourceObjects")]
    public static extern bool OdTvBimImportParams_getStoreSourceObjects(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_getThinLines")]
    public static extern bool OdTvBimImportParams_getThinLines(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_setBackground")]
    public static extern void OdTvBimImportParams_setBackground(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_setClearEmptyObjects")]
    public static extern void OdTvBimImportParams_setClearEmptyObjects(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_setDCRect")]
    public static extern void OdTvBimImportParams_setDCRect(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_setFeedbackForChooseCallback")]
    public static extern void OdTvBimImportParams_setFeedbackForChooseCallback(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_setObjectNaming")]
    public static extern void OdTvBimImportParams_setObjectNaming(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_setStoreSourceObjects")]
    public static extern void OdTvBimImportParams_setStoreSourceObjects(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBimImportParams_setThinLines")]
    public static extern void OdTvBimImportParams_setThinLines(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlockId_SWIGUpcast")]
    public static extern IntPtr OdTvBlockId_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlockId_openObject__SWIG_0")]
    public static extern IntPtr OdTvBlockId_openObject__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlockId_openObject__SWIG_1")]
    public static extern IntPtr OdTvBlockId_openObject__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlockId_openObject__SWIG_2")]
    public static extern IntPtr OdTvBlockId_openObject__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_SWIGUpcast")]
    public static extern IntPtr OdTvBlock_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_addPartialViewIndex__SWIG_0")]
    public static extern int OdTvBlock_addPartialViewIndex__SWIG_0(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_addPartialViewIndex__SWIG_1")]
    public static extern int OdTvBlock_addPartialViewIndex__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_appendEntity__SWIG_0")]
    public static extern IntPtr OdTvBlock_appendEntity__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_appendEntity__SWIG_1")]
    public static extern IntPtr OdTvBlock_appendEntity__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_appendEntity__SWIG_2")]
    public static extern IntPtr OdTvBlock_appendEntity__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_appendInsert__SWIG_0")]
    public static extern IntPtr OdTvBlock_appendInsert__SWIG_0(HandleRef jarg1, HandleRef jarg2, string jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_appendInsert__SWIG_1")]
    public static extern IntPtr OdTvBlock_appendInsert__SWIG_1(HandleRef jarg1, HandleRef jarg2, string jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_appendInsert__SWIG_2")]
    public static extern IntPtr OdTvBlock_appendInsert__SWIG_2(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_appendLight__SWIG_0")]
    public static extern IntPtr OdTvBlock_appendLight__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_appendLight__SWIG_1")]
    public static extern IntPtr OdTvBlock_appendLight__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_appendLight__SWIG_2")]
    public static extern IntPtr OdTvBlock_appendLight__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_clearEntities")]
    public static extern int OdTvBlock_clearEntities(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_extendPartialViewIndex")]
    public static extern int OdTvBlock_extendPartialViewIndex(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_findEntity__SWIG_0")]
    public static extern IntPtr OdTvBlock_findEntity__SWIG_0(HandleRef jarg1, ulong jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_findEntity__SWIG_1")]
    public static extern IntPtr OdTvBlock_findEntity__SWIG_1(HandleRef jarg1, ulong jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_getEntitiesIterator__SWIG_0")]
    public static extern IntPtr OdTvBlock_getEntitiesIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_getEntitiesIterator__SWIG_1")]
    public static extern IntPtr OdTvBlock_getEntitiesIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_getExtents__SWIG_0")]
    public static extern int OdTvBlock_getExtents__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_getExtents__SWIG_1")]
    public static extern int OdTvBlock_getExtents__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_getName__SWIG_0")]
    public static extern string OdTvBlock_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_getName__SWIG_1")]
    public static extern string OdTvBlock_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_getSelectability__SWIG_0")]
    public static extern IntPtr OdTvBlock_getSelectability__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_getSelectability__SWIG_1")]
    public static extern IntPtr OdTvBlock_getSelectability__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_getStatistic__SWIG_0")]
    public static extern IntPtr OdTvBlock_getStatistic__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_getStatistic__SWIG_1")]
    public static extern IntPtr OdTvBlock_getStatistic__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_hasPartialViewIndex__SWIG_0")]
    public static extern bool OdTvBlock_hasPartialViewIndex__SWIG_0(HandleRef jarg1, bool jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_hasPartialViewIndex__SWIG_1")]
    public static extern bool OdTvBlock_hasPartialViewIndex__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_hasPartialViewIndex__SWIG_2")]
    public static extern bool OdTvBlock_hasPartialViewIndex__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_removeEntity")]
    public static extern int OdTvBlock_removeEntity(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_setExtents")]
    public static extern int OdTvBlock_setExtents(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_setInsertsContentsSelectable")]
    public static extern int OdTvBlock_setInsertsContentsSelectable(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlock_setSelectability")]
    public static extern int OdTvBlock_setSelectability(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlocksIterator_SWIGUpcast")]
    public static extern IntPtr OdTvBlocksIterator_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlocksIterator_getBlock__SWIG_0")]
    public static extern IntPtr OdTvBlocksIterator_getBlock__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlocksIterator_getBlock__SWIG_1")]
    public static extern IntPtr OdTvBlocksIterator_getBlock__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBlocksIterator_seek")]
    public static extern int OdTvBlocksIterator_seek(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_SWIGUpcast")]
    public static extern IntPtr OdTvBoxData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_getBaseNormal__SWIG_0")]
    public static extern IntPtr OdTvBoxData_getBaseNormal__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_getBaseNormal__SWIG_1")]
    public static extern IntPtr OdTvBoxData_getBaseNormal__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_getCenterPoint__SWIG_0")]
    public static extern IntPtr OdTvBoxData_getCenterPoint__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_getCenterPoint__SWIG_1")]
    public static extern IntPtr OdTvBoxData_getCenterPoint__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_getHeight__SWIG_0")]
    public static extern double OdTvBoxData_getHeight__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_getHeight__SWIG_1")]
    public static extern double OdTvBoxData_getHeight__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_getLengthDirection__SWIG_0")]
    public static extern IntPtr OdTvBoxData_getLengthDirection__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_getLengthDirection__SWIG_1")]
    public static extern IntPtr OdTvBoxData_getLengthDirection__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_getLength__SWIG_0")]
    public static extern double OdTvBoxData_getLength__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_getLength__SWIG_1")]
    public static extern double OdTvBoxData_getLength__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_getParam")]
    public static extern int OdTvBoxData_getParam(HandleRef jarg1, HandleRef jarg2, out double jarg3, out double jarg4, out double jarg5, HandleRef jarg6, HandleRef jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_getWidth__SWIG_0")]
    public static extern double OdTvBoxData_getWidth__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_getWidth__SWIG_1")]
    public static extern double OdTvBoxData_getWidth__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_setBaseNormal")]
    public static extern int OdTvBoxData_setBaseNormal(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_setCenterPoint")]
    public static extern int OdTvBoxData_setCenterPoint(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_setHeight")]
    public static extern int OdTvBoxData_setHeight(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_setLength")]
    public static extern int OdTvBoxData_setLength(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_setLengthDirection")]
    public static extern int OdTvBoxData_setLengthDirection(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_setParam__SWIG_0")]
    public static extern int OdTvBoxData_setParam__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6, HandleRef jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_setParam__SWIG_1")]
    public static extern int OdTvBoxData_setParam__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_setParam__SWIG_2")]
    public static extern int OdTvBoxData_setParam__SWIG_2(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvBoxData_setWidth")]
    public static extern int OdTvBoxData_setWidth(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBrepData_SWIGUpcast")]
    public static extern IntPtr OdTvBrepData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBrepData_getCacheStatistic")]
    public static extern IntPtr OdTvBrepData_getCacheStatistic(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBrepData_getCachingEnabled__SWIG_0")]
    public static extern bool OdTvBrepData_getCachingEnabled__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBrepData_getCachingEnabled__SWIG_1")]
    public static extern bool OdTvBrepData_getCachingEnabled__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBrepData_getFacetRes__SWIG_0")]
    public static extern double OdTvBrepData_getFacetRes__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBrepData_getFacetRes__SWIG_1")]
    public static extern double OdTvBrepData_getFacetRes__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvBrepData_setEnableCaching")]
    public static extern int OdTvBrepData_setEnableCaching(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvBrepData_setFacetRes")]
    public static extern int OdTvBrepData_setFacetRes(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvByteUserData_SWIGUpcast")]
    public static extern IntPtr OdTvByteUserData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvByteUserData_getData")]
    public static extern IntPtr OdTvByteUserData_getData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvByteUserData_getNeedSave")]
    public static extern bool OdTvByteUserData_getNeedSave(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvByteUserData_getSize")]
    public static extern uint OdTvByteUserData_getSize(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_SWIGUpcast")]
    public static extern IntPtr OdTvCircleArcData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_get")]
    public static extern int OdTvCircleArcData_get(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_getEnd__SWIG_0")]
    public static extern IntPtr OdTvCircleArcData_getEnd__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_getEnd__SWIG_1")]
    public static extern IntPtr OdTvCircleArcData_getEnd__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_getFilled__SWIG_0")]
    public static extern bool OdTvCircleArcData_getFilled__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_getFilled__SWIG_1")]
    public static extern bool OdTvCircleArcData_getFilled__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_getMiddle__SWIG_0")]
    public static extern IntPtr OdTvCircleArcData_getMiddle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_getMiddle__SWIG_1")]
    public static extern IntPtr OdTvCircleArcData_getMiddle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_getStart__SWIG_0")]
    public static extern IntPtr OdTvCircleArcData_getStart__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_getStart__SWIG_1")]
    public static extern IntPtr OdTvCircleArcData_getStart__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_getThickness__SWIG_0")]
    public static extern double OdTvCircleArcData_getThickness__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_getThickness__SWIG_1")]
    public static extern double OdTvCircleArcData_getThickness__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_set")]
    public static extern int OdTvCircleArcData_set(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_setEnd")]
    public static extern int OdTvCircleArcData_setEnd(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_setFilled")]
    public static extern int OdTvCircleArcData_setFilled(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_setMiddle")]
    public static extern int OdTvCircleArcData_setMiddle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_setStart")]
    public static extern int OdTvCircleArcData_setStart(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleArcData_setThickness")]
    public static extern int OdTvCircleArcData_setThickness(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_SWIGUpcast")]
    public static extern IntPtr OdTvCircleData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_get")]
    public static extern int OdTvCircleData_get(HandleRef jarg1, HandleRef jarg2, out double jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_getCenter__SWIG_0")]
    public static extern IntPtr OdTvCircleData_getCenter__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_getCenter__SWIG_1")]
    public static extern IntPtr OdTvCircleData_getCenter__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_getFilled__SWIG_0")]
    public static extern bool OdTvCircleData_getFilled__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_getFilled__SWIG_1")]
    public static extern bool OdTvCircleData_getFilled__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_getNormal__SWIG_0")]
    public static extern IntPtr OdTvCircleData_getNormal__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_getNormal__SWIG_1")]
    public static extern IntPtr OdTvCircleData_getNormal__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_getRadius__SWIG_0")]
    public static extern double OdTvCircleData_getRadius__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_getRadius__SWIG_1")]
    public static extern double OdTvCircleData_getRadius__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_getThickness__SWIG_0")]
    public static extern double OdTvCircleData_getThickness__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_getThickness__SWIG_1")]
    public static extern double OdTvCircleData_getThickness__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_setCenter")]
    public static extern int OdTvCircleData_setCenter(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_setFilled")]
    public static extern int OdTvCircleData_setFilled(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_setNormal")]
    public static extern int OdTvCircleData_setNormal(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_setRadius")]
    public static extern int OdTvCircleData_setRadius(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_setThickness")]
    public static extern int OdTvCircleData_setThickness(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_set__SWIG_0")]
    public static extern int OdTvCircleData_set__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleData_set__SWIG_1")]
    public static extern int OdTvCircleData_set__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_SWIGUpcast")]
    public static extern IntPtr OdTvCircleWedgeData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_get")]
    public static extern int OdTvCircleWedgeData_get(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_getEnd__SWIG_0")]
    public static extern IntPtr OdTvCircleWedgeData_getEnd__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_getEnd__SWIG_1")]
    public static extern IntPtr OdTvCircleWedgeData_getEnd__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_getFilled__SWIG_0")]
    public static extern bool OdTvCircleWedgeData_getFilled__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_getFilled__SWIG_1")]
    public static extern bool OdTvCircleWedgeData_getFilled__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_getMiddle__SWIG_0")]
    public static extern IntPtr OdTvCircleWedgeData_getMiddle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_getMiddle__SWIG_1")]
    public static extern IntPtr OdTvCircleWedgeData_getMiddle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_getStart__SWIG_0")]
    public static extern IntPtr OdTvCircleWedgeData_getStart__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_getStart__SWIG_1")]
    public static extern IntPtr OdTvCircleWedgeData_getStart__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_getThickness__SWIG_0")]
    public static extern double OdTvCircleWedgeData_getThickness__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_getThickness__SWIG_1")]
    public static extern double OdTvCircleWedgeData_getThickness__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_set")]
    public static extern int OdTvCircleWedgeData_set(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_setEnd")]
    public static extern int OdTvCircleWedgeData_setEnd(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_setFilled")]
    public static extern int OdTvCircleWedgeData_setFilled(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_setMiddle")]
    public static extern int OdTvCircleWedgeData_setMiddle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_setStart")]
    public static extern int OdTvCircleWedgeData_setStart(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCircleWedgeData_setThickness")]
    public static extern int OdTvCircleWedgeData_setThickness(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvColorDef_Assign")]
    public static extern IntPtr OdTvColorDef_Assign(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvColorDef_IsEqual")]
    public static extern bool OdTvColorDef_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvColorDef_IsNotEqual")]
    public static extern bool OdTvColorDef_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvColorDef_getColor")]
    public static extern int OdTvColorDef_getColor(HandleRef jarg1, out byte jarg2, out byte jarg3, out byte jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvColorDef_getIndexedColor__SWIG_0")]
    public static extern byte OdTvColorDef_getIndexedColor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvColorDef_getIndexedColor__SWIG_1")]
    public static extern byte OdTvColorDef_getIndexedColor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvColorDef_getInheritedColor__SWIG_0")]
    public static extern int OdTvColorDef_getInheritedColor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvColorDef_getInheritedColor__SWIG_1")]
    public static extern int OdTvColorDef_getInheritedColor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvColorDef_getType")]
    public static extern int OdTvColorDef_getType(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvColorDef_setColor")]
    public static extern void OdTvColorDef_setColor(HandleRef jarg1, byte jarg2, byte jarg3, byte jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvColorDef_setDefault")]
    public static extern void OdTvColorDef_setDefault(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvColorDef_setIndexedColor")]
    public static extern void OdTvColorDef_setIndexedColor(HandleRef jarg1, byte jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvColorDef_setInheritedColor")]
    public static extern void OdTvColorDef_setInheritedColor(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCustomBaseImportParams_SWIGUpcast")]
    public static extern IntPtr OdTvCustomBaseImportParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCustomBaseImportParams_getDefaultColor")]
    public static extern uint OdTvCustomBaseImportParams_getDefaultColor(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCustomBaseImportParams_isA")]
    public static extern string OdTvCustomBaseImportParams_isA(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCustomBaseImportParams_setDefaultColor")]
    public static extern void OdTvCustomBaseImportParams_setDefaultColor(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCylinderData_SWIGUpcast")]
    public static extern IntPtr OdTvCylinderData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCylinderData_getCaps__SWIG_0")]
    public static extern int OdTvCylinderData_getCaps__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCylinderData_getCaps__SWIG_1")]
    public static extern int OdTvCylinderData_getCaps__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCylinderData_getParam")]
    public static extern int OdTvCylinderData_getParam(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, ref Teigha.Visualize.OdTvCylinderData.Capping jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvCylinderData_getPoints__SWIG_0")]
    public static extern IntPtr OdTvCylinderData_getPoints__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCylinderData_getPoints__SWIG_1")]
    public static extern IntPtr OdTvCylinderData_getPoints__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCylinderData_getRadii__SWIG_0")]
    public static extern IntPtr OdTvCylinderData_getRadii__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCylinderData_getRadii__SWIG_1")]
    public static extern IntPtr OdTvCylinderData_getRadii__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvCylinderData_setCaps")]
    public static extern int OdTvCylinderData_setCaps(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCylinderData_setParam__SWIG_0")]
    public static extern int OdTvCylinderData_setParam__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, out double jarg4, int jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvCylinderData_setParam__SWIG_1")]
    public static extern int OdTvCylinderData_setParam__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvCylinderData_setPoints")]
    public static extern int OdTvCylinderData_setPoints(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvCylinderData_setRadii")]
    public static extern int OdTvCylinderData_setRadii(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCPoint_Assign")]
    public static extern IntPtr OdTvDCPoint_Assign(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCPoint_x_get")]
    public static extern int OdTvDCPoint_x_get(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCPoint_x_set")]
    public static extern void OdTvDCPoint_x_set(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCPoint_y_get")]
    public static extern int OdTvDCPoint_y_get(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCPoint_y_set")]
    public static extern void OdTvDCPoint_y_set(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCRect_Assign")]
    public static extern IntPtr OdTvDCRect_Assign(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCRect_xmax_get")]
    public static extern int OdTvDCRect_xmax_get(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCRect_xmax_set")]
    public static extern void OdTvDCRect_xmax_set(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCRect_xmin_get")]
    public static extern int OdTvDCRect_xmin_get(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCRect_xmin_set")]
    public static extern void OdTvDCRect_xmin_set(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCRect_ymax_get")]
    public static extern int OdTvDCRect_ymax_get(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCRect_ymax_set")]
    public static extern void OdTvDCRect_ymax_set(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCRect_ymin_get")]
    public static extern int OdTvDCRect_ymin_get(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDCRect_ymin_set")]
    public static extern void OdTvDCRect_ymin_set(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDataLink_SWIGUpcast")]
    public static extern IntPtr OdTvDataLink_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDataLink_isDataValid")]
    public static extern bool OdTvDataLink_isDataValid(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabaseId_SWIGUpcast")]
    public static extern IntPtr OdTvDatabaseId_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabaseId_openObject__SWIG_0")]
    public static extern IntPtr OdTvDatabaseId_openObject__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabaseId_openObject__SWIG_1")]
    public static extern IntPtr OdTvDatabaseId_openObject__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabaseId_openObject__SWIG_2")]
    public static extern IntPtr OdTvDatabaseId_openObject__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabaseStatistic_SWIGUpcast")]
    public static extern IntPtr OdTvDatabaseStatistic_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabaseStatistic_getAttributesSize")]
    public static extern ulong OdTvDatabaseStatistic_getAttributesSize(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabaseStatistic_getCount")]
    public static extern ulong OdTvDatabaseStatistic_getCount(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabaseStatistic_getInitialSize")]
    public static extern ulong OdTvDatabaseStatistic_getInitialSize(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_SWIGUpcast")]
    public static extern IntPtr OdTvDatabase_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_addCDATreeStorage__SWIG_0")]
    public static extern IntPtr OdTvDatabase_addCDATreeStorage__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_addCDATreeStorage__SWIG_1")]
    public static extern IntPtr OdTvDatabase_addCDATreeStorage__SWIG_1(HandleRef jarg1, string jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_addPartialViewIndexes__SWIG_0")]
    public static extern int OdTvDatabase_addPartialViewIndexes__SWIG_0(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_addPartialViewIndexes__SWIG_1")]
    public static extern int OdTvDatabase_addPartialViewIndexes__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_append__SWIG_0")]
    public static extern IntPtr OdTvDatabase_append__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_append__SWIG_1")]
    public static extern IntPtr OdTvDatabase_append__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_beginPartialImport")]
    public static extern int OdTvDatabase_beginPartialImport(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_clearBackgrounds")]
    public static extern int OdTvDatabase_clearBackgrounds(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_clearBlocks")]
    public static extern int OdTvDatabase_clearBlocks(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_clearDevices")]
    public static extern int OdTvDatabase_clearDevices(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_clearLayers")]
    public static extern int OdTvDatabase_clearLayers(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_clearLinetypes")]
    public static extern int OdTvDatabase_clearLinetypes(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_clearMaterials")]
    public static extern int OdTvDatabase_clearMaterials(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_clearModels")]
    public static extern int OdTvDatabase_clearModels(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_clearRasterImages")]
    public static extern int OdTvDatabase_clearRasterImages(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_clearTextStyles")]
    public static extern int OdTvDatabase_clearTextStyles(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_clearVisualStyles")]
    public static extern int OdTvDatabase_clearVisualStyles(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createBackground__SWIG_0")]
    public static extern IntPtr OdTvDatabase_createBackground__SWIG_0(HandleRef jarg1, string jarg2, int jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createBackground__SWIG_1")]
    public static extern IntPtr OdTvDatabase_createBackground__SWIG_1(HandleRef jarg1, string jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createBitmapDevice__SWIG_0")]
    public static extern IntPtr OdTvDatabase_createBitmapDevice__SWIG_0(HandleRef jarg1, string jarg2, int jarg3, int jarg4, int jarg5, string jarg6, ref Teigha.Visualize.OdTvResult jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createBitmapDevice__SWIG_1")]
    public static extern IntPtr OdTvDatabase_createBitmapDevice__SWIG_1(HandleRef jarg1, string jarg2, int jarg3, int jarg4, int jarg5, string jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createBitmapDevice__SWIG_2")]
    public static extern IntPtr OdTvDatabase_createBitmapDevice__SWIG_2(HandleRef jarg1, string jarg2, int jarg3, int jarg4, int jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createBitmapDevice__SWIG_3")]
    public static extern IntPtr OdTvDatabase_createBitmapDevice__SWIG_3(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createBitmapDevice__SWIG_4")]
    public static extern IntPtr OdTvDatabase_createBitmapDevice__SWIG_4(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createBlock__SWIG_0")]
    public static extern IntPtr OdTvDatabase_createBlock__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createBlock__SWIG_1")]
    public static extern IntPtr OdTvDatabase_createBlock__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createDeviceWithContext__SWIG_0")]
    public static extern IntPtr OdTvDatabase_createDeviceWithContext__SWIG_0(HandleRef jarg1, string jarg2, IntPtr jarg3, HandleRef jarg4, int jarg5, string jarg6, ref Teigha.Visualize.OdTvResult jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createDeviceWithContext__SWIG_1")]
    public static extern IntPtr OdTvDatabase_createDeviceWithContext__SWIG_1(HandleRef jarg1, string jarg2, IntPtr jarg3, HandleRef jarg4, int jarg5, string jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createDeviceWithContext__SWIG_2")]
    public static extern IntPtr OdTvDatabase_createDeviceWithContext__SWIG_2(HandleRef jarg1, string jarg2, IntPtr jarg3, HandleRef jarg4, int jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createDevice__SWIG_0")]
    public static extern IntPtr OdTvDatabase_createDevice__SWIG_0(HandleRef jarg1, string jarg2, IntPtr jarg3, HandleRef jarg4, int jarg5, string jarg6, ref Teigha.Visualize.OdTvResult jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createDevice__SWIG_1")]
    public static extern IntPtr OdTvDatabase_createDevice__SWIG_1(HandleRef jarg1, string jarg2, IntPtr jarg3, HandleRef jarg4, int jarg5, string jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createDevice__SWIG_2")]
    public static extern IntPtr OdTvDatabase_createDevice__SWIG_2(HandleRef jarg1, string jarg2, IntPtr jarg3, HandleRef jarg4, int jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createDevice__SWIG_3")]
    public static extern IntPtr OdTvDatabase_createDevice__SWIG_3(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createDevice__SWIG_4")]
    public static extern IntPtr OdTvDatabase_createDevice__SWIG_4(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createLayer__SWIG_0")]
    public static extern IntPtr OdTvDatabase_createLayer__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createLayer__SWIG_1")]
    public static extern IntPtr OdTvDatabase_createLayer__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createLinetype__SWIG_0")]
    public static extern IntPtr OdTvDatabase_createLinetype__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createLinetype__SWIG_1")]
    public static extern IntPtr OdTvDatabase_createLinetype__SWIG_1(HandleRef jarg1, string jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createLinetype__SWIG_2")]
    public static extern IntPtr OdTvDatabase_createLinetype__SWIG_2(HandleRef jarg1, string jarg2, int jarg3, HandleRef jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createLinetype__SWIG_3")]
    public static extern IntPtr OdTvDatabase_createLinetype__SWIG_3(HandleRef jarg1, string jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createMaterial__SWIG_0")]
    public static extern IntPtr OdTvDatabase_createMaterial__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createMaterial__SWIG_1")]
    public static extern IntPtr OdTvDatabase_createMaterial__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createModel__SWIG_0")]
    public static extern IntPtr OdTvDatabase_createModel__SWIG_0(HandleRef jarg1, string jarg2, int jarg3, bool jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createModel__SWIG_1")]
    public static extern IntPtr OdTvDatabase_createModel__SWIG_1(HandleRef jarg1, string jarg2, int jarg3, bool jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createModel__SWIG_2")]
    public static extern IntPtr OdTvDatabase_createModel__SWIG_2(HandleRef jarg1, string jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createModel__SWIG_3")]
    public static extern IntPtr OdTvDatabase_createModel__SWIG_3(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createRasterImage__SWIG_0")]
    public static extern IntPtr OdTvDatabase_createRasterImage__SWIG_0(HandleRef jarg1, string jarg2, string jarg3, bool jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createRasterImage__SWIG_1")]
    public static extern IntPtr OdTvDatabase_createRasterImage__SWIG_1(HandleRef jarg1, string jarg2, string jarg3, bool jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createRasterImage__SWIG_10")]
    public static extern IntPtr OdTvDatabase_createRasterImage__SWIG_10(HandleRef jarg1, string jarg2, uint jarg3, uint jarg4, byte[] jarg5, bool jarg6, uint jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createRasterImage__SWIG_11")]
    public static extern IntPtr OdTvDatabase_createRasterImage__SWIG_11(HandleRef jarg1, string jarg2, uint jarg3, uint jarg4, byte[] jarg5, bool jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createRasterImage__SWIG_12")]
    public static extern IntPtr OdTvDatabase_createRasterImage__SWIG_12(HandleRef jarg1, string jarg2, uint jarg3, uint jarg4, byte[] jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createRasterImage__SWIG_2")]
    public static extern IntPtr OdTvDatabase_createRasterImage__SWIG_2(HandleRef jarg1, string jarg2, string jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createRasterImage__SWIG_3")]
    public static extern IntPtr OdTvDatabase_createRasterImage__SWIG_3(HandleRef jarg1, string jarg2, int jarg3, uint jarg4, uint jarg5, byte[] jarg6, uint jarg7, ref Teigha.Visualize.OdTvResult jarg8);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createRasterImage__SWIG_4")]
    public static extern IntPtr OdTvDatabase_createRasterImage__SWIG_4(HandleRef jarg1, string jarg2, int jarg3, uint jarg4, uint jarg5, byte[] jarg6, uint jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createRasterImage__SWIG_5")]
    public static extern IntPtr OdTvDatabase_createRasterImage__SWIG_5(HandleRef jarg1, string jarg2, int jarg3, uint jarg4, uint jarg5, byte[] jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createRasterImage__SWIG_6")]
    public static extern IntPtr OdTvDatabase_createRasterImage__SWIG_6(HandleRef jarg1, string jarg2, int jarg3, uint jarg4, ref byte[] jarg5, int jarg6, uint jarg7, uint jarg8, byte[] jarg9, uint jarg10, ref Teigha.Visualize.OdTvResult jarg11);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createRasterImage__SWIG_7")]
    public static extern IntPtr OdTvDatabase_createRasterImage__SWIG_7(HandleRef jarg1, string jarg2, int jarg3, uint jarg4, ref byte[] jarg5, int jarg6, uint jarg7, uint jarg8, byte[] jarg9, uint jarg10);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createRasterImage__SWIG_8")]
    public static extern IntPtr OdTvDatabase_createRasterImage__SWIG_8(HandleRef jarg1, string jarg2, int jarg3, uint jarg4, ref byte[] jarg5, int jarg6, uint jarg7, uint jarg8, byte[] jarg9);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createRasterImage__SWIG_9")]
    public static extern IntPtr OdTvDatabase_createRasterImage__SWIG_9(HandleRef jarg1, string jarg2, uint jarg3, uint jarg4, byte[] jarg5, bool jarg6, uint jarg7, ref Teigha.Visualize.OdTvResult jarg8);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createTextStyle__SWIG_0")]
    public static extern IntPtr OdTvDatabase_createTextStyle__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createTextStyle__SWIG_1")]
    public static extern IntPtr OdTvDatabase_createTextStyle__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createVisualStyle__SWIG_0")]
    public static extern IntPtr OdTvDatabase_createVisualStyle__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createVisualStyle__SWIG_1")]
    public static extern IntPtr OdTvDatabase_createVisualStyle__SWIG_1(HandleRef jarg1, string jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createVisualStyle__SWIG_2")]
    public static extern IntPtr OdTvDatabase_createVisualStyle__SWIG_2(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_createVisualStyle__SWIG_3")]
    public static extern IntPtr OdTvDatabase_createVisualStyle__SWIG_3(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_disableInternalNotifications")]
    public static extern int OdTvDatabase_disableInternalNotifications(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_endPartialImport")]
    public static extern int OdTvDatabase_endPartialImport(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_exportTo")]
    public static extern int OdTvDatabase_exportTo(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findBackground__SWIG_0")]
    public static extern IntPtr OdTvDatabase_findBackground__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findBackground__SWIG_1")]
    public static extern IntPtr OdTvDatabase_findBackground__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findBlock__SWIG_0")]
    public static extern IntPtr OdTvDatabase_findBlock__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findBlock__SWIG_1")]
    public static extern IntPtr OdTvDatabase_findBlock__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findLayer__SWIG_0")]
    public static extern IntPtr OdTvDatabase_findLayer__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findLayer__SWIG_1")]
    public static extern IntPtr OdTvDatabase_findLayer__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findLinetype__SWIG_0")]
    public static extern IntPtr OdTvDatabase_findLinetype__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findLinetype__SWIG_1")]
    public static extern IntPtr OdTvDatabase_findLinetype__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findMaterial__SWIG_0")]
    public static extern IntPtr OdTvDatabase_findMaterial__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findMaterial__SWIG_1")]
    public static extern IntPtr OdTvDatabase_findMaterial__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findModel__SWIG_0")]
    public static extern IntPtr OdTvDatabase_findModel__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findModel__SWIG_1")]
    public static extern IntPtr OdTvDatabase_findModel__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findRasterImage__SWIG_0")]
    public static extern IntPtr OdTvDatabase_findRasterImage__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findRasterImage__SWIG_1")]
    public static extern IntPtr OdTvDatabase_findRasterImage__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findTextStyle__SWIG_0")]
    public static extern IntPtr OdTvDatabase_findTextStyle__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findTextStyle__SWIG_1")]
    public static extern IntPtr OdTvDatabase_findTextStyle__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findVisualStyle__SWIG_0")]
    public static extern IntPtr OdTvDatabase_findVisualStyle__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_findVisualStyle__SWIG_1")]
    public static extern IntPtr OdTvDatabase_findVisualStyle__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getBackgroundsIterator__SWIG_0")]
    public static extern IntPtr OdTvDatabase_getBackgroundsIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getBackgroundsIterator__SWIG_1")]
    public static extern IntPtr OdTvDatabase_getBackgroundsIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getBlocksIterator__SWIG_0")]
    public static extern IntPtr OdTvDatabase_getBlocksIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getBlocksIterator__SWIG_1")]
    public static extern IntPtr OdTvDatabase_getBlocksIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getCDATreeStoragesIterator__SWIG_0")]
    public static extern IntPtr OdTvDatabase_getCDATreeStoragesIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getCDATreeStoragesIterator__SWIG_1")]
    public static extern IntPtr OdTvDatabase_getCDATreeStoragesIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getDevicesIterator__SWIG_0")]
    public static extern IntPtr OdTvDatabase_getDevicesIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getDevicesIterator__SWIG_1")]
    public static extern IntPtr OdTvDatabase_getDevicesIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getFilename__SWIG_0")]
    public static extern string OdTvDatabase_getFilename__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getFilename__SWIG_1")]
    public static extern string OdTvDatabase_getFilename__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getInternalDatabase__SWIG_0")]
    public static extern IntPtr OdTvDatabase_getInternalDatabase__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getInternalDatabase__SWIG_1")]
    public static extern IntPtr OdTvDatabase_getInternalDatabase__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getLayersIterator__SWIG_0")]
    public static extern IntPtr OdTvDatabase_getLayersIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getLayersIterator__SWIG_1")]
    public static extern IntPtr OdTvDatabase_getLayersIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getLinetypesIterator__SWIG_0")]
    public static extern IntPtr OdTvDatabase_getLinetypesIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getLinetypesIterator__SWIG_1")]
    public static extern IntPtr OdTvDatabase_getLinetypesIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getMaterialsIterator__SWIG_0")]
    public static extern IntPtr OdTvDatabase_getMaterialsIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getMaterialsIterator__SWIG_1")]
    public static extern IntPtr OdTvDatabase_getMaterialsIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getModelsIterator__SWIG_0")]
    public static extern IntPtr OdTvDatabase_getModelsIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getModelsIterator__SWIG_1")]
    public static extern IntPtr OdTvDatabase_getModelsIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getObjectTypeByHandle__SWIG_0")]
    public static extern int OdTvDatabase_getObjectTypeByHandle__SWIG_0(HandleRef jarg1, ulong jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getObjectTypeByHandle__SWIG_1")]
    public static extern int OdTvDatabase_getObjectTypeByHandle__SWIG_1(HandleRef jarg1, ulong jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getRasterImagesIterator__SWIG_0")]
    public static extern IntPtr OdTvDatabase_getRasterImagesIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getRasterImagesIterator__SWIG_1")]
    public static extern IntPtr OdTvDatabase_getRasterImagesIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getStatistic__SWIG_0")]
    public static extern IntPtr OdTvDatabase_getStatistic__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getStatistic__SWIG_1")]
    public static extern IntPtr OdTvDatabase_getStatistic__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getTextStylesIterator__SWIG_0")]
    public static extern IntPtr OdTvDatabase_getTextStylesIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getTextStylesIterator__SWIG_1")]
    public static extern IntPtr OdTvDatabase_getTextStylesIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getVisualStylesIterator__SWIG_0")]
    public static extern IntPtr OdTvDatabase_getVisualStylesIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_getVisualStylesIterator__SWIG_1")]
    public static extern IntPtr OdTvDatabase_getVisualStylesIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_hasPartialViewIndexes__SWIG_0")]
    public static extern bool OdTvDatabase_hasPartialViewIndexes__SWIG_0(HandleRef jarg1, bool jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_hasPartialViewIndexes__SWIG_1")]
    public static extern bool OdTvDatabase_hasPartialViewIndexes__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_hasPartialViewIndexes__SWIG_2")]
    public static extern bool OdTvDatabase_hasPartialViewIndexes__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_registerAppName__SWIG_0")]
    public static extern IntPtr OdTvDatabase_registerAppName__SWIG_0(HandleRef jarg1, string jarg2, out bool jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_registerAppName__SWIG_1")]
    public static extern IntPtr OdTvDatabase_registerAppName__SWIG_1(HandleRef jarg1, string jarg2, out bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_removeBackground")]
    public static extern int OdTvDatabase_removeBackground(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_removeBlock")]
    public static extern int OdTvDatabase_removeBlock(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_removeDevice")]
    public static extern int OdTvDatabase_removeDevice(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_removeLayer")]
    public static extern int OdTvDatabase_removeLayer(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_removeLinetype")]
    public static extern int OdTvDatabase_removeLinetype(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_removeMaterial")]
    public static extern int OdTvDatabase_removeMaterial(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_removeModel")]
    public static extern int OdTvDatabase_removeModel(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_removeRasterImage")]
    public static extern int OdTvDatabase_removeRasterImage(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_removeTextStyle")]
    public static extern int OdTvDatabase_removeTextStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_removeVisualStyle")]
    public static extern int OdTvDatabase_removeVisualStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_write")]
    public static extern int OdTvDatabase_write(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_writeFile")]
    public static extern int OdTvDatabase_writeFile(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDatabase_writeObjectPartial")]
    public static extern int OdTvDatabase_writeObjectPartial(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDevicesIterator_SWIGUpcast")]
    public static extern IntPtr OdTvDevicesIterator_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDevicesIterator_getDevice__SWIG_0")]
    public static extern IntPtr OdTvDevicesIterator_getDevice__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDevicesIterator_getDevice__SWIG_1")]
    public static extern IntPtr OdTvDevicesIterator_getDevice__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDevicesIterator_seek")]
    public static extern int OdTvDevicesIterator_seek(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnAppendParams_SWIGUpcast")]
    public static extern IntPtr OdTvDgnAppendParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnImportParams_SWIGUpcast")]
    public static extern IntPtr OdTvDgnImportParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnImportParams_getClearEmptyObjects")]
    public static extern bool OdTvDgnImportParams_getClearEmptyObjects(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnImportParams_getDCRect")]
    public static extern IntPtr OdTvDgnImportParams_getDCRect(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnImportParams_getFeedbackForChooseCallback")]
    public static extern IntPtr OdTvDgnImportParams_getFeedbackForChooseCallback(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnImportParams_getObjectNaming")]
    public static extern bool OdTvDgnImportParams_getObjectNaming(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnImportParams_getStoreSourceObjects")]
    public static extern bool OdTvDgnImportParams_getStoreSourceObjects(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnImportParams_getUseIsolinesFor3DObjects")]
    public static extern bool OdTvDgnImportParams_getUseIsolinesFor3DObjects(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnImportParams_setClearEmptyObjects")]
    public static extern void OdTvDgnImportParams_setClearEmptyObjects(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnImportParams_setDCRect")]
    public static extern void OdTvDgnImportParams_setDCRect(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnImportParams_setFeedbackForChooseCallback")]
    public static extern void OdTvDgnImportParams_setFeedbackForChooseCallback(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnImportParams_setObjectNaming")]
    public static extern void OdTvDgnImportParams_setObjectNaming(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnImportParams_setStoreSourceObjects")]
    public static extern void OdTvDgnImportParams_setStoreSourceObjects(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDgnImportParams_setUseIsolinesFor3DObjects")]
    public static extern void OdTvDgnImportParams_setUseIsolinesFor3DObjects(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgAppendParams_SWIGUpcast")]
    public static extern IntPtr OdTvDwgAppendParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgExportParams_SWIGUpcast")]
    public static extern IntPtr OdTvDwgExportParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgExportParams_getModel")]
    public static extern IntPtr OdTvDwgExportParams_getModel(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgExportParams_getView")]
    public static extern IntPtr OdTvDwgExportParams_getView(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgExportParams_setModel")]
    public static extern void OdTvDwgExportParams_setModel(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgExportParams_setView")]
    public static extern void OdTvDwgExportParams_setView(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_SWIGUpcast")]
    public static extern IntPtr OdTvDwgImportParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getBackground")]
    public static extern uint OdTvDwgImportParams_getBackground(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getClearEmptyObjects")]
    public static extern bool OdTvDwgImportParams_getClearEmptyObjects(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getConvertIndexedToRGB")]
    public static extern bool OdTvDwgImportParams_getConvertIndexedToRGB(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getCountOfThreads")]
    public static extern ushort OdTvDwgImportParams_getCountOfThreads(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getDCRect")]
    public static extern IntPtr OdTvDwgImportParams_getDCRect(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getFacetRes")]
    public static extern double OdTvDwgImportParams_getFacetRes(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getFeedbackForChooseCallback")]
    public static extern IntPtr OdTvDwgImportParams_getFeedbackForChooseCallback(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getImportBrepAsBrep")]
    public static extern bool OdTvDwgImportParams_getImportBrepAsBrep(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getMultithreading")]
    public static extern bool OdTvDwgImportParams_getMultithreading(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getObjectNaming")]
    public static extern bool OdTvDwgImportParams_getObjectNaming(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getOpenSourcePartial")]
    public static extern bool OdTvDwgImportParams_getOpenSourcePartial(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getPalette")]
    public static extern IntPtr OdTvDwgImportParams_getPalette(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getStoreSourceObjects")]
    public static extern bool OdTvDwgImportParams_getStoreSourceObjects(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_getUseAdvancedTess")]
    public static extern bool OdTvDwgImportParams_getUseAdvancedTess(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setBackground")]
    public static extern void OdTvDwgImportParams_setBackground(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setClearEmptyObjects")]
    public static extern void OdTvDwgImportParams_setClearEmptyObjects(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setConvertIndexedToRGB")]
    public static extern void OdTvDwgImportParams_setConvertIndexedToRGB(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setCountOfThreads")]
    public static extern void OdTvDwgImportParams_setCountOfThreads(HandleRef jarg1, ushort jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setDCRect")]
    public static extern void OdTvDwgImportParams_setDCRect(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setFacetRes")]
    public static extern void OdTvDwgImportParams_setFacetRes(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setFeedbackForChooseCallback")]
    public static extern void OdTvDwgImportParams_setFeedbackForChooseCallback(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setImportBrepAsBrep")]
    public static extern void OdTvDwgImportParams_setImportBrepAsBrep(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setMultithreading")]
    public static extern void OdTvDwgImportParams_setMultithreading(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setObjectNaming")]
    public static extern void OdTvDwgImportParams_setObjectNaming(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setOpenSourcePartial")]
    public static extern void OdTvDwgImportParams_setOpenSourcePartial(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setPalette")]
    public static extern void OdTvDwgImportParams_setPalette(HandleRef jarg1, uint[] jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setStoreSourceObjects")]
    public static extern void OdTvDwgImportParams_setStoreSourceObjects(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvDwgImportParams_setUseAdvancedTess")]
    public static extern void OdTvDwgImportParams_setUseAdvancedTess(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_SWIGUpcast")]
    public static extern IntPtr OdTvEllipseData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_get")]
    public static extern int OdTvEllipseData_get(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_getCenter__SWIG_0")]
    public static extern IntPtr OdTvEllipseData_getCenter__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_getCenter__SWIG_1")]
    public static extern IntPtr OdTvEllipseData_getCenter__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_getFilled__SWIG_0")]
    public static extern bool OdTvEllipseData_getFilled__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_getFilled__SWIG_1")]
    public static extern bool OdTvEllipseData_getFilled__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_getMajor__SWIG_0")]
    public static extern IntPtr OdTvEllipseData_getMajor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_getMajor__SWIG_1")]
    public static extern IntPtr OdTvEllipseData_getMajor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_getMinor__SWIG_0")]
    public static extern IntPtr OdTvEllipseData_getMinor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_getMinor__SWIG_1")]
    public static extern IntPtr OdTvEllipseData_getMinor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_getThickness__SWIG_0")]
    public static extern double OdTvEllipseData_getThickness__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_getThickness__SWIG_1")]
    public static extern double OdTvEllipseData_getThickness__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_set")]
    public static extern int OdTvEllipseData_set(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_setCenter")]
    public static extern int OdTvEllipseData_setCenter(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_setFilled")]
    public static extern int OdTvEllipseData_setFilled(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_setMajor")]
    public static extern int OdTvEllipseData_setMajor(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_setMinor")]
    public static extern int OdTvEllipseData_setMinor(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipseData_setThickness")]
    public static extern int OdTvEllipseData_setThickness(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_SWIGUpcast")]
    public static extern IntPtr OdTvEllipticArcData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_get")]
    public static extern int OdTvEllipticArcData_get(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, out double jarg5, out double jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getCenter__SWIG_0")]
    public static extern IntPtr OdTvEllipticArcData_getCenter__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getCenter__SWIG_1")]
    public static extern IntPtr OdTvEllipticArcData_getCenter__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getEnd__SWIG_0")]
    public static extern double OdTvEllipticArcData_getEnd__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getEnd__SWIG_1")]
    public static extern double OdTvEllipticArcData_getEnd__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getFilled__SWIG_0")]
    public static extern bool OdTvEllipticArcData_getFilled__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getFilled__SWIG_1")]
    public static extern bool OdTvEllipticArcData_getFilled__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getMajor__SWIG_0")]
    public static extern IntPtr OdTvEllipticArcData_getMajor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getMajor__SWIG_1")]
    public static extern IntPtr OdTvEllipticArcData_getMajor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getMinor__SWIG_0")]
    public static extern IntPtr OdTvEllipticArcData_getMinor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getMinor__SWIG_1")]
    public static extern IntPtr OdTvEllipticArcData_getMinor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getStart__SWIG_0")]
    public static extern double OdTvEllipticArcData_getStart__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getStart__SWIG_1")]
    public static extern double OdTvEllipticArcData_getStart__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getThickness__SWIG_0")]
    public static extern double OdTvEllipticArcData_getThickness__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_getThickness__SWIG_1")]
    public static extern double OdTvEllipticArcData_getThickness__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_set")]
    public static extern int OdTvEllipticArcData_set(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, double jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_setCenter")]
    public static extern int OdTvEllipticArcData_setCenter(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_setEnd")]
    public static extern int OdTvEllipticArcData_setEnd(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_setFilled")]
    public static extern int OdTvEllipticArcData_setFilled(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_setMajor")]
    public static extern int OdTvEllipticArcData_setMajor(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_setMinor")]
    public static extern int OdTvEllipticArcData_setMinor(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_setStart")]
    public static extern int OdTvEllipticArcData_setStart(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEllipticArcData_setThickness")]
    public static extern int OdTvEllipticArcData_setThickness(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntitiesIterator_SWIGUpcast")]
    public static extern IntPtr OdTvEntitiesIterator_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntitiesIterator_getEntity__SWIG_0")]
    public static extern IntPtr OdTvEntitiesIterator_getEntity__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntitiesIterator_getEntity__SWIG_1")]
    public static extern IntPtr OdTvEntitiesIterator_getEntity__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntitiesIterator_seek")]
    public static extern int OdTvEntitiesIterator_seek(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_SWIGUpcast")]
    public static extern IntPtr OdTvEntityId_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_getOwnerBlock__SWIG_0")]
    public static extern IntPtr OdTvEntityId_getOwnerBlock__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_getOwnerBlock__SWIG_1")]
    public static extern IntPtr OdTvEntityId_getOwnerBlock__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_getOwnerModel__SWIG_0")]
    public static extern IntPtr OdTvEntityId_getOwnerModel__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_getOwnerModel__SWIG_1")]
    public static extern IntPtr OdTvEntityId_getOwnerModel__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_getType__SWIG_0")]
    public static extern int OdTvEntityId_getType__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_getType__SWIG_1")]
    public static extern int OdTvEntityId_getType__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_openObjectAsInsert__SWIG_0")]
    public static extern IntPtr OdTvEntityId_openObjectAsInsert__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_openObjectAsInsert__SWIG_1")]
    public static extern IntPtr OdTvEntityId_openObjectAsInsert__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_openObjectAsInsert__SWIG_2")]
    public static extern IntPtr OdTvEntityId_openObjectAsInsert__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_openObjectAsLight__SWIG_0")]
    public static extern IntPtr OdTvEntityId_openObjectAsLight__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_openObjectAsLight__SWIG_1")]
    public static extern IntPtr OdTvEntityId_openObjectAsLight__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_openObjectAsLight__SWIG_2")]
    public static extern IntPtr OdTvEntityId_openObjectAsLight__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_openObject__SWIG_0")]
    public static extern IntPtr OdTvEntityId_openObject__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_openObject__SWIG_1")]
    public static extern IntPtr OdTvEntityId_openObject__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityId_openObject__SWIG_2")]
    public static extern IntPtr OdTvEntityId_openObject__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_Add")]
    public static extern void OdTvEntityIdsArray_Add(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_AddRange")]
    public static extern void OdTvEntityIdsArray_AddRange(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_Clear")]
    public static extern void OdTvEntityIdsArray_Clear(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_Contains")]
    public static extern bool OdTvEntityIdsArray_Contains(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_GetRange")]
    public static extern IntPtr OdTvEntityIdsArray_GetRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_IndexOf")]
    public static extern int OdTvEntityIdsArray_IndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_Insert")]
    public static extern void OdTvEntityIdsArray_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_InsertRange")]
    public static extern void OdTvEntityIdsArray_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_LastIndexOf")]
    public static extern int OdTvEntityIdsArray_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_Remove")]
    public static extern bool OdTvEntityIdsArray_Remove(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_RemoveAt")]
    public static extern void OdTvEntityIdsArray_RemoveAt(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_RemoveRange")]
    public static extern void OdTvEntityIdsArray_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_Repeat")]
    public static extern IntPtr OdTvEntityIdsArray_Repeat(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_Reverse__SWIG_0")]
    public static extern void OdTvEntityIdsArray_Reverse__SWIG_0(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_Reverse__SWIG_1")]
    public static extern void OdTvEntityIdsArray_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_SetRange")]
    public static extern void OdTvEntityIdsArray_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_capacity")]
    public static extern uint OdTvEntityIdsArray_capacity(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_getitem")]
    public static extern IntPtr OdTvEntityIdsArray_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_getitemcopy")]
    public static extern IntPtr OdTvEntityIdsArray_getitemcopy(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_reserve")]
    public static extern void OdTvEntityIdsArray_reserve(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_resize")]
    public static extern void OdTvEntityIdsArray_resize(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_setitem")]
    public static extern void OdTvEntityIdsArray_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntityIdsArray_size")]
    public static extern uint OdTvEntityIdsArray_size(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_SWIGUpcast")]
    public static extern IntPtr OdTvEntity_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_addViewDependency")]
    public static extern int OdTvEntity_addViewDependency(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendBox__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendBox__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6, HandleRef jarg7, ref Teigha.Visualize.OdTvResult jarg8);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendBox__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendBox__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6, HandleRef jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendBox__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendBox__SWIG_2(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendBox__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendBox__SWIG_3(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendBrep__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendBrep__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendBrep__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendBrep__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCircleArc__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendCircleArc__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCircleArc__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendCircleArc__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCircleWedge__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendCircleWedge__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCircleWedge__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendCircleWedge__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCircle__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendCircle__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCircle__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendCircle__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCircle__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendCircle__SWIG_2(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCircle__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendCircle__SWIG_3(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendColoredShape__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendColoredShape__SWIG_0(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendColoredShape__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendColoredShape__SWIG_1(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendColoredShape__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendColoredShape__SWIG_2(HandleRef jarg1, IntPtr jarg2, IntPtr jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendColoredShape__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendColoredShape__SWIG_3(HandleRef jarg1, IntPtr jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCylinder__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendCylinder__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, ref Teigha.Visualize.OdTvResult jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCylinder__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendCylinder__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCylinder__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendCylinder__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCylinder__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendCylinder__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCylinder__SWIG_4")]
    public static extern IntPtr OdTvEntity_appendCylinder__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendCylinder__SWIG_5")]
    public static extern IntPtr OdTvEntity_appendCylinder__SWIG_5(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendEllipse__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendEllipse__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendEllipse__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendEllipse__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendEllipticArc__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendEllipticArc__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, double jarg6, ref Teigha.Visualize.OdTvResult jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendEllipticArc__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendEllipticArc__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, double jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendGrid__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendGrid__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, int jarg7, ref Teigha.Visualize.OdTvResult jarg8);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendGrid__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendGrid__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, int jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendGrid__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendGrid__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendGrid__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendGrid__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendGrid__SWIG_4")]
    public static extern IntPtr OdTvEntity_appendGrid__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendGrid__SWIG_5")]
    public static extern IntPtr OdTvEntity_appendGrid__SWIG_5(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendGrid__SWIG_6")]
    public static extern IntPtr OdTvEntity_appendGrid__SWIG_6(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendInfiniteLine__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendInfiniteLine__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendInfiniteLine__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendInfiniteLine__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendInsert__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendInsert__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendInsert__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendInsert__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendMesh__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendMesh__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3, HandleRef jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendMesh__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendMesh__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendMesh__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendMesh__SWIG_2(HandleRef jarg1, uint jarg2, uint jarg3, IntPtr jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendMesh__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendMesh__SWIG_3(HandleRef jarg1, uint jarg2, uint jarg3, IntPtr jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendModelingMatrix")]
    public static extern int OdTvEntity_appendModelingMatrix(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendNurbs__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendNurbs__SWIG_0(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, double jarg6, double jarg7, ref Teigha.Visualize.OdTvResult jarg8);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendNurbs__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendNurbs__SWIG_1(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, double jarg6, double jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendNurbs__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendNurbs__SWIG_2(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, double jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendNurbs__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendNurbs__SWIG_3(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPointCloud__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendPointCloud__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPointCloud__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendPointCloud__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPointCloud__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendPointCloud__SWIG_2(HandleRef jarg1, IntPtr jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPointCloud__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendPointCloud__SWIG_3(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPolygon__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendPolygon__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPolygon__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendPolygon__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPolygon__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendPolygon__SWIG_2(HandleRef jarg1, IntPtr jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPolygon__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendPolygon__SWIG_3(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPolyline__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendPolyline__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPolyline__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendPolyline__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPolyline__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendPolyline__SWIG_2(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPolyline__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendPolyline__SWIG_3(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPolyline__SWIG_4")]
    public static extern IntPtr OdTvEntity_appendPolyline__SWIG_4(HandleRef jarg1, IntPtr jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendPolyline__SWIG_5")]
    public static extern IntPtr OdTvEntity_appendPolyline__SWIG_5(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendProgressiveMesh__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendProgressiveMesh__SWIG_0(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendProgressiveMesh__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendProgressiveMesh__SWIG_1(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendProgressiveMesh__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendProgressiveMesh__SWIG_2(HandleRef jarg1, IntPtr jarg2, IntPtr jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendProgressiveMesh__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendProgressiveMesh__SWIG_3(HandleRef jarg1, IntPtr jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendRasterImage__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendRasterImage__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, ref Teigha.Visualize.OdTvResult jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendRasterImage__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendRasterImage__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendRcsPointCloud__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendRcsPointCloud__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendRcsPointCloud__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendRcsPointCloud__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromBox__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendShellFromBox__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6, HandleRef jarg7, ref Teigha.Visualize.OdTvResult jarg8);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromBox__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendShellFromBox__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6, HandleRef jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromBox__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendShellFromBox__SWIG_2(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5, HandleRef jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromBox__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendShellFromBox__SWIG_3(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, double jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromCylinder__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendShellFromCylinder__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, int jarg6, ref Teigha.Visualize.OdTvResult jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromCylinder__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendShellFromCylinder__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5, int jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromCylinder__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendShellFromCylinder__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, int jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromCylinder__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendShellFromCylinder__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromCylinder__SWIG_4")]
    public static extern IntPtr OdTvEntity_appendShellFromCylinder__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, int jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromSphere__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendShellFromSphere__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4, HandleRef jarg5, int jarg6, ref Teigha.Visualize.OdTvResult jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromSphere__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendShellFromSphere__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4, HandleRef jarg5, int jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromSphere__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendShellFromSphere__SWIG_2(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4, HandleRef jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromSphere__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendShellFromSphere__SWIG_3(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShellFromSphere__SWIG_4")]
    public static extern IntPtr OdTvEntity_appendShellFromSphere__SWIG_4(HandleRef jarg1, HandleRef jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShell__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendShell__SWIG_0(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShell__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendShell__SWIG_1(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShell__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendShell__SWIG_2(HandleRef jarg1, IntPtr jarg2, IntPtr jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendShell__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendShell__SWIG_3(HandleRef jarg1, IntPtr jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendSphere__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendSphere__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4, HandleRef jarg5, ref Teigha.Visualize.OdTvResult jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendSphere__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendSphere__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4, HandleRef jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendSphere__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendSphere__SWIG_2(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendSphere__SWIG_3")]
    public static extern IntPtr OdTvEntity_appendSphere__SWIG_3(HandleRef jarg1, HandleRef jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendSubEntity__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendSubEntity__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendSubEntity__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendSubEntity__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendSubEntity__SWIG_2")]
    public static extern IntPtr OdTvEntity_appendSubEntity__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendText__SWIG_0")]
    public static extern IntPtr OdTvEntity_appendText__SWIG_0(HandleRef jarg1, HandleRef jarg2, string jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_appendText__SWIG_1")]
    public static extern IntPtr OdTvEntity_appendText__SWIG_1(HandleRef jarg1, HandleRef jarg2, string jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_clearGeometriesData")]
    public static extern int OdTvEntity_clearGeometriesData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_copyGeometryTo")]
    public static extern int OdTvEntity_copyGeometryTo(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_copyTo")]
    public static extern int OdTvEntity_copyTo(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_explodeSubEntities__SWIG_0")]
    public static extern int OdTvEntity_explodeSubEntities__SWIG_0(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_explodeSubEntities__SWIG_1")]
    public static extern int OdTvEntity_explodeSubEntities__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_findSubEntity__SWIG_0")]
    public static extern IntPtr OdTvEntity_findSubEntity__SWIG_0(HandleRef jarg1, ulong jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_findSubEntity__SWIG_1")]
    public static extern IntPtr OdTvEntity_findSubEntity__SWIG_1(HandleRef jarg1, ulong jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getAutoRegen__SWIG_0")]
    public static extern bool OdTvEntity_getAutoRegen__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getAutoRegen__SWIG_1")]
    public static extern bool OdTvEntity_getAutoRegen__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getColor__SWIG_0")]
    public static extern IntPtr OdTvEntity_getColor__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getColor__SWIG_1")]
    public static extern IntPtr OdTvEntity_getColor__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getColor__SWIG_2")]
    public static extern IntPtr OdTvEntity_getColor__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getExtents__SWIG_0")]
    public static extern int OdTvEntity_getExtents__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getExtents__SWIG_1")]
    public static extern int OdTvEntity_getExtents__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getGeometryDataIterator__SWIG_0")]
    public static extern IntPtr OdTvEntity_getGeometryDataIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getGeometryDataIterator__SWIG_1")]
    public static extern IntPtr OdTvEntity_getGeometryDataIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getLayer__SWIG_0")]
    public static extern IntPtr OdTvEntity_getLayer__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getLayer__SWIG_1")]
    public static extern IntPtr OdTvEntity_getLayer__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getLayer__SWIG_2")]
    public static extern IntPtr OdTvEntity_getLayer__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getLineWeight__SWIG_0")]
    public static extern IntPtr OdTvEntity_getLineWeight__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getLineWeight__SWIG_1")]
    public static extern IntPtr OdTvEntity_getLineWeight__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getLineWeight__SWIG_2")]
    public static extern IntPtr OdTvEntity_getLineWeight__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getLinetypeScale__SWIG_0")]
    public static extern double OdTvEntity_getLinetypeScale__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getLinetypeScale__SWIG_1")]
    public static extern double OdTvEntity_getLinetypeScale__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getLinetypeScale__SWIG_2")]
    public static extern double OdTvEntity_getLinetypeScale__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getLinetype__SWIG_0")]
    public static extern IntPtr OdTvEntity_getLinetype__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getLinetype__SWIG_1")]
    public static extern IntPtr OdTvEntity_getLinetype__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getLinetype__SWIG_2")]
    public static extern IntPtr OdTvEntity_getLinetype__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getMaterialMapper__SWIG_0")]
    public static extern IntPtr OdTvEntity_getMaterialMapper__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getMaterialMapper__SWIG_1")]
    public static extern IntPtr OdTvEntity_getMaterialMapper__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getMaterial__SWIG_0")]
    public static extern IntPtr OdTvEntity_getMaterial__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getMaterial__SWIG_1")]
    public static extern IntPtr OdTvEntity_getMaterial__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getModelingMatrix__SWIG_0")]
    public static extern IntPtr OdTvEntity_getModelingMatrix__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getModelingMatrix__SWIG_1")]
    public static extern IntPtr OdTvEntity_getModelingMatrix__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getName__SWIG_0")]
    public static extern string OdTvEntity_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getName__SWIG_1")]
    public static extern string OdTvEntity_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getSectionable__SWIG_0")]
    public static extern bool OdTvEntity_getSectionable__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getSectionable__SWIG_1")]
    public static extern bool OdTvEntity_getSectionable__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getSelectability__SWIG_0")]
    public static extern IntPtr OdTvEntity_getSelectability__SWIG_0(HandleRef jarg1, bool jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getSelectability__SWIG_1")]
    public static extern IntPtr OdTvEntity_getSelectability__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getSelectability__SWIG_2")]
    public static extern IntPtr OdTvEntity_getSelectability__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getShowShellNormals__SWIG_0")]
    public static extern bool OdTvEntity_getShowShellNormals__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getShowShellNormals__SWIG_1")]
    public static extern bool OdTvEntity_getShowShellNormals__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getShowShellSharpEdges__SWIG_0")]
    public static extern bool OdTvEntity_getShowShellSharpEdges__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getShowShellSharpEdges__SWIG_1")]
    public static extern bool OdTvEntity_getShowShellSharpEdges__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getTargetDisplayMode__SWIG_0")]
    public static extern int OdTvEntity_getTargetDisplayMode__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getTargetDisplayMode__SWIG_1")]
    public static extern int OdTvEntity_getTargetDisplayMode__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getTextStyle__SWIG_0")]
    public static extern IntPtr OdTvEntity_getTextStyle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getTextStyle__SWIG_1")]
    public static extern IntPtr OdTvEntity_getTextStyle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getTransparency__SWIG_0")]
    public static extern IntPtr OdTvEntity_getTransparency__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getTransparency__SWIG_1")]
    public static extern IntPtr OdTvEntity_getTransparency__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getTransparency__SWIG_2")]
    public static extern IntPtr OdTvEntity_getTransparency__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getViewDependencies__SWIG_0")]
    public static extern IntPtr OdTvEntity_getViewDependencies__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getViewDependencies__SWIG_1")]
    public static extern IntPtr OdTvEntity_getViewDependencies__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getVisibility__SWIG_0")]
    public static extern IntPtr OdTvEntity_getVisibility__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getVisibility__SWIG_1")]
    public static extern IntPtr OdTvEntity_getVisibility__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getVisibility__SWIG_2")]
    public static extern IntPtr OdTvEntity_getVisibility__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getVisualStyle__SWIG_0")]
    public static extern IntPtr OdTvEntity_getVisualStyle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_getVisualStyle__SWIG_1")]
    public static extern IntPtr OdTvEntity_getVisualStyle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_isEmpty__SWIG_0")]
    public static extern bool OdTvEntity_isEmpty__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_isEmpty__SWIG_1")]
    public static extern bool OdTvEntity_isEmpty__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_isViewDependent__SWIG_0")]
    public static extern bool OdTvEntity_isViewDependent__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_isViewDependent__SWIG_1")]
    public static extern bool OdTvEntity_isViewDependent__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_regen")]
    public static extern int OdTvEntity_regen(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_removeGeometryData")]
    public static extern int OdTvEntity_removeGeometryData(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_removeViewDependencies")]
    public static extern int OdTvEntity_removeViewDependencies(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_removeViewDependency")]
    public static extern int OdTvEntity_removeViewDependency(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_rotate")]
    public static extern int OdTvEntity_rotate(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_rotateAxis__SWIG_0")]
    public static extern int OdTvEntity_rotateAxis__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_rotateAxis__SWIG_1")]
    public static extern int OdTvEntity_rotateAxis__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_scale")]
    public static extern int OdTvEntity_scale(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setAutoRegen")]
    public static extern int OdTvEntity_setAutoRegen(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setColor__SWIG_0")]
    public static extern int OdTvEntity_setColor__SWIG_0(HandleRef jarg1, HandleRef jarg2, ushort jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setColor__SWIG_1")]
    public static extern int OdTvEntity_setColor__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setExtents")]
    public static extern int OdTvEntity_setExtents(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setLayer__SWIG_0")]
    public static extern int OdTvEntity_setLayer__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setLayer__SWIG_1")]
    public static extern int OdTvEntity_setLayer__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setLineWeight__SWIG_0")]
    public static extern int OdTvEntity_setLineWeight__SWIG_0(HandleRef jarg1, HandleRef jarg2, ushort jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setLineWeight__SWIG_1")]
    public static extern int OdTvEntity_setLineWeight__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setLinetypeScale__SWIG_0")]
    public static extern int OdTvEntity_setLinetypeScale__SWIG_0(HandleRef jarg1, double jarg2, ushort jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setLinetypeScale__SWIG_1")]
    public static extern int OdTvEntity_setLinetypeScale__SWIG_1(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setLinetype__SWIG_0")]
    public static extern int OdTvEntity_setLinetype__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setLinetype__SWIG_1")]
    public static extern int OdTvEntity_setLinetype__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setMaterial")]
    public static extern int OdTvEntity_setMaterial(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setMaterialMapper")]
    public static extern int OdTvEntity_setMaterialMapper(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setModelingMatrix")]
    public static extern int OdTvEntity_setModelingMatrix(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setName")]
    public static extern int OdTvEntity_setName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setSectionable")]
    public static extern int OdTvEntity_setSectionable(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setSelectability")]
    public static extern int OdTvEntity_setSelectability(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setShowShellNormals__SWIG_0")]
    public static extern int OdTvEntity_setShowShellNormals__SWIG_0(HandleRef jarg1, bool jarg2, double jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setShowShellNormals__SWIG_1")]
    public static extern int OdTvEntity_setShowShellNormals__SWIG_1(HandleRef jarg1, bool jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setShowShellNormals__SWIG_2")]
    public static extern int OdTvEntity_setShowShellNormals__SWIG_2(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setShowShellSharpEdges__SWIG_0")]
    public static extern int OdTvEntity_setShowShellSharpEdges__SWIG_0(HandleRef jarg1, bool jarg2, byte jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setShowShellSharpEdges__SWIG_1")]
    public static extern int OdTvEntity_setShowShellSharpEdges__SWIG_1(HandleRef jarg1, bool jarg2, byte jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setShowShellSharpEdges__SWIG_2")]
    public static extern int OdTvEntity_setShowShellSharpEdges__SWIG_2(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setTargetDisplayMode")]
    public static extern int OdTvEntity_setTargetDisplayMode(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setTextStyle")]
    public static extern int OdTvEntity_setTextStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setTransparency__SWIG_0")]
    public static extern int OdTvEntity_setTransparency__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setTransparency__SWIG_1")]
    public static extern int OdTvEntity_setTransparency__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setVisibility__SWIG_0")]
    public static extern int OdTvEntity_setVisibility__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setVisibility__SWIG_1")]
    public static extern int OdTvEntity_setVisibility__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_setVisualStyle")]
    public static extern int OdTvEntity_setVisualStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_translate__SWIG_0")]
    public static extern int OdTvEntity_translate__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvEntity_translate__SWIG_1")]
    public static extern int OdTvEntity_translate__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvError_code")]
    public static extern int OdTvError_code(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvError_description")]
    public static extern string OdTvError_description(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_getAnimation")]
    public static extern IntPtr OdTvExtendedView_getAnimation(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_getAnimationDuration")]
    public static extern double OdTvExtendedView_getAnimationDuration(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_getAnimationEnabled")]
    public static extern bool OdTvExtendedView_getAnimationEnabled(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_getCachedExtents")]
    public static extern bool OdTvExtendedView_getCachedExtents(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_getEnabledWCS")]
    public static extern bool OdTvExtendedView_getEnabledWCS(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_getRenderMode")]
    public static extern int OdTvExtendedView_getRenderMode(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_getViewId")]
    public static extern IntPtr OdTvExtendedView_getViewId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_getViewType")]
    public static extern int OdTvExtendedView_getViewType(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_getWCSViewId")]
    public static extern IntPtr OdTvExtendedView_getWCSViewId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_getZoomScale")]
    public static extern double OdTvExtendedView_getZoomScale(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_orbit__SWIG_0")]
    public static extern void OdTvExtendedView_orbit__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_orbit__SWIG_1")]
    public static extern void OdTvExtendedView_orbit__SWIG_1(HandleRef jarg1, double jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_resetAnimation")]
    public static extern void OdTvExtendedView_resetAnimation(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_roll__SWIG_0")]
    public static extern void OdTvExtendedView_roll__SWIG_0(HandleRef jarg1, double jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_roll__SWIG_1")]
    public static extern void OdTvExtendedView_roll__SWIG_1(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_setAnimationDuration")]
    public static extern void OdTvExtendedView_setAnimationDuration(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_setAnimationEnabled")]
    public static extern void OdTvExtendedView_setAnimationEnabled(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_setEnabledWCS")]
    public static extern void OdTvExtendedView_setEnabledWCS(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_setRenderMode")]
    public static extern bool OdTvExtendedView_setRenderMode(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_setViewExtentsForCaching")]
    public static extern void OdTvExtendedView_setViewExtentsForCaching(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_setViewType__SWIG_0")]
    public static extern void OdTvExtendedView_setViewType__SWIG_0(HandleRef jarg1, int jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_setViewType__SWIG_1")]
    public static extern void OdTvExtendedView_setViewType__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_setView__SWIG_0")]
    public static extern void OdTvExtendedView_setView__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, double jarg6, int jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_setView__SWIG_1")]
    public static extern void OdTvExtendedView_setView__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, double jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_setVisualStyle")]
    public static extern bool OdTvExtendedView_setVisualStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_setZoomScale")]
    public static extern void OdTvExtendedView_setZoomScale(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_zoomIn")]
    public static extern void OdTvExtendedView_zoomIn(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_zoomOut")]
    public static extern void OdTvExtendedView_zoomOut(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_zoomToExtents__SWIG_0")]
    public static extern void OdTvExtendedView_zoomToExtents__SWIG_0(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_zoomToExtents__SWIG_1")]
    public static extern void OdTvExtendedView_zoomToExtents__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvExtendedView_zoomToWindow")]
    public static extern void OdTvExtendedView_zoomToWindow(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_SWIGUpcast")]
    public static extern IntPtr OdTvFactoryId_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_clearDatabases")]
    public static extern int OdTvFactoryId_clearDatabases(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_clearFontTable")]
    public static extern int OdTvFactoryId_clearFontTable(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_createDatabase__SWIG_0")]
    public static extern IntPtr OdTvFactoryId_createDatabase__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_createDatabase__SWIG_1")]
    public static extern IntPtr OdTvFactoryId_createDatabase__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_createDatabase__SWIG_2")]
    public static extern IntPtr OdTvFactoryId_createDatabase__SWIG_2(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_createDatabase__SWIG_3")]
    public static extern IntPtr OdTvFactoryId_createDatabase__SWIG_3(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_importFile__SWIG_0")]
    public static extern IntPtr OdTvFactoryId_importFile__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_importFile__SWIG_1")]
    public static extern IntPtr OdTvFactoryId_importFile__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_limitManager__SWIG_0")]
    public static extern IntPtr OdTvFactoryId_limitManager__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_limitManager__SWIG_1")]
    public static extern IntPtr OdTvFactoryId_limitManager__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_lowMemoryImportFile")]
    public static extern int OdTvFactoryId_lowMemoryImportFile(HandleRef jarg1, HandleRef jarg2, string jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_readFile__SWIG_0")]
    public static extern IntPtr OdTvFactoryId_readFile__SWIG_0(HandleRef jarg1, string jarg2, bool jarg3, bool jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_readFile__SWIG_1")]
    public static extern IntPtr OdTvFactoryId_readFile__SWIG_1(HandleRef jarg1, string jarg2, bool jarg3, bool jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_readFile__SWIG_2")]
    public static extern IntPtr OdTvFactoryId_readFile__SWIG_2(HandleRef jarg1, string jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_readFile__SWIG_3")]
    public static extern IntPtr OdTvFactoryId_readFile__SWIG_3(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_read__SWIG_0")]
    public static extern IntPtr OdTvFactoryId_read__SWIG_0(HandleRef jarg1, HandleRef jarg2, bool jarg3, bool jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_read__SWIG_1")]
    public static extern IntPtr OdTvFactoryId_read__SWIG_1(HandleRef jarg1, HandleRef jarg2, bool jarg3, bool jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_read__SWIG_2")]
    public static extern IntPtr OdTvFactoryId_read__SWIG_2(HandleRef jarg1, HandleRef jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_read__SWIG_3")]
    public static extern IntPtr OdTvFactoryId_read__SWIG_3(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_read__SWIG_4")]
    public static extern IntPtr OdTvFactoryId_read__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_read__SWIG_5")]
    public static extern IntPtr OdTvFactoryId_read__SWIG_5(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_read__SWIG_6")]
    public static extern IntPtr OdTvFactoryId_read__SWIG_6(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_removeDatabase")]
    public static extern int OdTvFactoryId_removeDatabase(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFactoryId_setLimitManager")]
    public static extern int OdTvFactoryId_setLimitManager(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerFeedbackForChooseObject_find")]
    public static extern bool OdTvFilerFeedbackForChooseObject_find(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerFeedbackForChooseObject_getCaption")]
    public static extern string OdTvFilerFeedbackForChooseObject_getCaption(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerFeedbackForChooseObject_getFilerFeedbackItemForChooseArrayPtr")]
    public static extern IntPtr OdTvFilerFeedbackForChooseObject_getFilerFeedbackItemForChooseArrayPtr(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerFeedbackItemForChoose_IsEqual")]
    public static extern bool OdTvFilerFeedbackItemForChoose_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerFeedbackItemForChoose_m_bChosen_get")]
    public static extern bool OdTvFilerFeedbackItemForChoose_m_bChosen_get(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerFeedbackItemForChoose_m_bChosen_set")]
    public static extern void OdTvFilerFeedbackItemForChoose_m_bChosen_set(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerFeedbackItemForChoose_m_strName_get")]
    public static extern string OdTvFilerFeedbackItemForChoose_m_strName_get(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerFeedbackItemForChoose_m_strName_set")]
    public static extern void OdTvFilerFeedbackItemForChoose_m_strName_set(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerTimeProfiling_director_connect")]
    public static extern void OdTvFilerTimeProfiling_director_connect(HandleRef jarg1, Teigha.Visualize.OdTvFilerTimeProfiling.SwigDelegateOdTvFilerTimeProfiling_0 jarg2, Teigha.Visualize.OdTvFilerTimeProfiling.SwigDelegateOdTvFilerTimeProfiling_1 jarg3, Teigha.Visualize.OdTvFilerTimeProfiling.SwigDelegateOdTvFilerTimeProfiling_2 jarg4, Teigha.Visualize.OdTvFilerTimeProfiling.SwigDelegateOdTvFilerTimeProfiling_3 jarg5, Teigha.Visualize.OdTvFilerTimeProfiling.SwigDelegateOdTvFilerTimeProfiling_4 jarg6, Teigha.Visualize.OdTvFilerTimeProfiling.SwigDelegateOdTvFilerTimeProfiling_5 jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerTimeProfiling_getImportTime")]
    public static extern long OdTvFilerTimeProfiling_getImportTime(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerTimeProfiling_getTvTime")]
    public static extern long OdTvFilerTimeProfiling_getTvTime(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerTimeProfiling_getVectorizingTime")]
    public static extern long OdTvFilerTimeProfiling_getVectorizingTime(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerTimeProfiling_setImportTime")]
    public static extern void OdTvFilerTimeProfiling_setImportTime(HandleRef jarg1, long jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerTimeProfiling_setTvTime")]
    public static extern void OdTvFilerTimeProfiling_setTvTime(HandleRef jarg1, long jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvFilerTimeProfiling_setVectorizingTime")]
    public static extern void OdTvFilerTimeProfiling_setVectorizingTime(HandleRef jarg1, long jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_SWIGUpcast")]
    public static extern IntPtr OdTvGeometryDataId_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_getType__SWIG_0")]
    public static extern int OdTvGeometryDataId_getType__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_getType__SWIG_1")]
    public static extern int OdTvGeometryDataId_getType__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsBox__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsBox__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsBox__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsBox__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsBrep__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsBrep__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsBrep__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsBrep__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsCircleArc__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsCircleArc__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsCircleArc__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsCircleArc__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsCircleWedge__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsCircleWedge__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsCircleWedge__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsCircleWedge__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsCircle__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsCircle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsCircle__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsCircle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsColoredShape__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsColoredShape__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsColoredShape__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsColoredShape__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsCylinder__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsCylinder__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsCylinder__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsCylinder__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsEllipse__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsEllipse__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsEllipse__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsEllipse__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsEllipticArc__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsEllipticArc__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsEllipticArc__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsEllipticArc__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsGrid__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsGrid__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsGrid__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsGrid__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsInfiniteLine__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsInfiniteLine__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsInfiniteLine__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsInfiniteLine__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsInsert__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsInsert__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsInsert__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsInsert__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsMesh__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsMesh__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsMesh__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsMesh__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsNurbs__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsNurbs__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsNurbs__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsNurbs__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsPointCloud__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsPointCloud__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsPointCloud__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsPointCloud__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsPolygon__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsPolygon__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsPolygon__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsPolygon__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsPolyline__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsPolyline__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsPolyline__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsPolyline__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsProgressiveMesh__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsProgressiveMesh__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsProgressiveMesh__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsProgressiveMesh__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsRasterImage__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsRasterImage__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsRasterImage__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsRasterImage__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsRcsPointCloud__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsRcsPointCloud__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsRcsPointCloud__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsRcsPointCloud__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsShell__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsShell__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsShell__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsShell__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsSphere__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsSphere__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsSphere__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsSphere__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsSubEntity__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsSubEntity__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsSubEntity__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsSubEntity__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsSubEntity__SWIG_2")]
    public static extern IntPtr OdTvGeometryDataId_openAsSubEntity__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsText__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openAsText__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openAsText__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openAsText__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openObject__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataId_openObject__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataId_openObject__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataId_openObject__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_Add")]
    public static extern void OdTvGeometryDataIdsArray_Add(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_AddRange")]
    public static extern void OdTvGeometryDataIdsArray_AddRange(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_Clear")]
    public static extern void OdTvGeometryDataIdsArray_Clear(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_Contains")]
    public static extern bool OdTvGeometryDataIdsArray_Contains(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_GetRange")]
    public static extern IntPtr OdTvGeometryDataIdsArray_GetRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_IndexOf")]
    public static extern int OdTvGeometryDataIdsArray_IndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_Insert")]
    public static extern void OdTvGeometryDataIdsArray_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_InsertRange")]
    public static extern void OdTvGeometryDataIdsArray_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_LastIndexOf")]
    public static extern int OdTvGeometryDataIdsArray_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_Remove")]
    public static extern bool OdTvGeometryDataIdsArray_Remove(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_RemoveAt")]
    public static extern void OdTvGeometryDataIdsArray_RemoveAt(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_RemoveRange")]
    public static extern void OdTvGeometryDataIdsArray_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_Repeat")]
    public static extern IntPtr OdTvGeometryDataIdsArray_Repeat(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_Reverse__SWIG_0")]
    public static extern void OdTvGeometryDataIdsArray_Reverse__SWIG_0(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_Reverse__SWIG_1")]
    public static extern void OdTvGeometryDataIdsArray_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_SetRange")]
    public static extern void OdTvGeometryDataIdsArray_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_capacity")]
    public static extern uint OdTvGeometryDataIdsArray_capacity(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_getitem")]
    public static extern IntPtr OdTvGeometryDataIdsArray_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_getitemcopy")]
    public static extern IntPtr OdTvGeometryDataIdsArray_getitemcopy(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_reserve")]
    public static extern void OdTvGeometryDataIdsArray_reserve(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_resize")]
    public static extern void OdTvGeometryDataIdsArray_resize(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_setitem")]
    public static extern void OdTvGeometryDataIdsArray_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIdsArray_size")]
    public static extern uint OdTvGeometryDataIdsArray_size(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIterator_SWIGUpcast")]
    public static extern IntPtr OdTvGeometryDataIterator_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIterator_getGeometryData__SWIG_0")]
    public static extern IntPtr OdTvGeometryDataIterator_getGeometryData__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIterator_getGeometryData__SWIG_1")]
    public static extern IntPtr OdTvGeometryDataIterator_getGeometryData__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryDataIterator_seek")]
    public static extern int OdTvGeometryDataIterator_seek(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_SWIGUpcast")]
    public static extern IntPtr OdTvGeometryData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_appendModelingMatrix")]
    public static extern int OdTvGeometryData_appendModelingMatrix(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_copyTo__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_copyTo__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_copyTo__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_copyTo__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsBox__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsBox__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsBox__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsBox__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsBrep__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsBrep__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsBrep__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsBrep__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsCircleArc__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsCircleArc__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsCircleArc__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsCircleArc__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsCircleWedge__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsCircleWedge__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsCircleWedge__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsCircleWedge__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsCircle__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsCircle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsCircle__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsCircle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsColoredShape__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsColoredShape__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsColoredShape__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsColoredShape__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsCylinder__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsCylinder__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsCylinder__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsCylinder__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsEllipse__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsEllipse__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsEllipse__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsEllipse__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsEllipticArc__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsEllipticArc__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsEllipticArc__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsEllipticArc__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsGrid__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsGrid__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsGrid__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsGrid__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsInfiniteLine__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsInfiniteLine__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsInfiniteLine__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsInfiniteLine__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsInsert__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsInsert__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsInsert__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsInsert__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsMesh__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsMesh__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsMesh__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsMesh__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsNurbs__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsNurbs__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsNurbs__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsNurbs__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsPointCloud__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsPointCloud__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsPointCloud__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsPointCloud__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsPolygon__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsPolygon__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsPolygon__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsPolygon__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsPolyline__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsPolyline__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsPolyline__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsPolyline__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsRasterImage__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsRasterImage__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsRasterImage__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsRasterImage__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsRcsPointCloud__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsRcsPointCloud__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsRcsPointCloud__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsRcsPointCloud__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsShell__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsShell__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsShell__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsShell__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsSphere__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsSphere__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsSphere__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsSphere__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsSubEntity__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsSubEntity__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsSubEntity__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsSubEntity__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsSubEntity__SWIG_2")]
    public static extern IntPtr OdTvGeometryData_getAsSubEntity__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsText__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getAsText__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getAsText__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getAsText__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getColor__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getColor__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getColor__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getColor__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getColor__SWIG_2")]
    public static extern IntPtr OdTvGeometryData_getColor__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getDatabase__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getDatabase__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getDatabase__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getDatabase__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getLayer__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getLayer__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getLayer__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getLayer__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getLineWeight__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getLineWeight__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getLineWeight__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getLineWeight__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getLinetypeScale__SWIG_0")]
    public static extern double OdTvGeometryData_getLinetypeScale__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getLinetypeScale__SWIG_1")]
    public static extern double OdTvGeometryData_getLinetypeScale__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getLinetype__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getLinetype__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getLinetype__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getLinetype__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getModelingMatrix__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getModelingMatrix__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getModelingMatrix__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getModelingMatrix__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getParentEntity__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getParentEntity__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getParentEntity__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getParentEntity__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getTargetDisplayMode__SWIG_0")]
    public static extern int OdTvGeometryData_getTargetDisplayMode__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getTargetDisplayMode__SWIG_1")]
    public static extern int OdTvGeometryData_getTargetDisplayMode__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getTransparency__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getTransparency__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getTransparency__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getTransparency__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getType__SWIG_0")]
    public static extern int OdTvGeometryData_getType__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getType__SWIG_1")]
    public static extern int OdTvGeometryData_getType__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getVisibility__SWIG_0")]
    public static extern IntPtr OdTvGeometryData_getVisibility__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_getVisibility__SWIG_1")]
    public static extern IntPtr OdTvGeometryData_getVisibility__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_rotate")]
    public static extern int OdTvGeometryData_rotate(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_rotateAxis__SWIG_0")]
    public static extern int OdTvGeometryData_rotateAxis__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_rotateAxis__SWIG_1")]
    public static extern int OdTvGeometryData_rotateAxis__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_scale")]
    public static extern int OdTvGeometryData_scale(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_setColor__SWIG_0")]
    public static extern int OdTvGeometryData_setColor__SWIG_0(HandleRef jarg1, HandleRef jarg2, ushort jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_setColor__SWIG_1")]
    public static extern int OdTvGeometryData_setColor__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_setLayer")]
    public static extern int OdTvGeometryData_setLayer(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_setLineWeight")]
    public static extern int OdTvGeometryData_setLineWeight(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_setLinetype")]
    public static extern int OdTvGeometryData_setLinetype(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_setLinetypeScale")]
    public static extern int OdTvGeometryData_setLinetypeScale(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_setModelingMatrix")]
    public static extern int OdTvGeometryData_setModelingMatrix(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_setTargetDisplayMode")]
    public static extern int OdTvGeometryData_setTargetDisplayMode(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_setTransparency")]
    public static extern int OdTvGeometryData_setTransparency(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_setVisibility")]
    public static extern int OdTvGeometryData_setVisibility(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_translate__SWIG_0")]
    public static extern int OdTvGeometryData_translate__SWIG_0(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryData_translate__SWIG_1")]
    public static extern int OdTvGeometryData_translate__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryStatistic_SWIGUpcast")]
    public static extern IntPtr OdTvGeometryStatistic_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGeometryStatistic_getCount")]
    public static extern ulong OdTvGeometryStatistic_getCount(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_SWIGUpcast")]
    public static extern IntPtr OdTvGridData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_get")]
    public static extern int OdTvGridData_get(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, out int jarg5, out int jarg6, ref Teigha.Visualize.OdTvGridData.Type jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getCrossesSize__SWIG_0")]
    public static extern sbyte OdTvGridData_getCrossesSize__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getCrossesSize__SWIG_1")]
    public static extern sbyte OdTvGridData_getCrossesSize__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getFirstCount__SWIG_0")]
    public static extern int OdTvGridData_getFirstCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getFirstCount__SWIG_1")]
    public static extern int OdTvGridData_getFirstCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getFirstPoint__SWIG_0")]
    public static extern IntPtr OdTvGridData_getFirstPoint__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getFirstPoint__SWIG_1")]
    public static extern IntPtr OdTvGridData_getFirstPoint__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getMinDrawCellArea__SWIG_0")]
    public static extern double OdTvGridData_getMinDrawCellArea__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getMinDrawCellArea__SWIG_1")]
    public static extern double OdTvGridData_getMinDrawCellArea__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getMinorGridParams")]
    public static extern int OdTvGridData_getMinorGridParams(HandleRef jarg1, out bool jarg2, HandleRef jarg3, out int jarg4, out int jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getOrigin__SWIG_0")]
    public static extern IntPtr OdTvGridData_getOrigin__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getOrigin__SWIG_1")]
    public static extern IntPtr OdTvGridData_getOrigin__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getSecondCount__SWIG_0")]
    public static extern int OdTvGridData_getSecondCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getSecondCount__SWIG_1")]
    public static extern int OdTvGridData_getSecondCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getSecondPoint__SWIG_0")]
    public static extern IntPtr OdTvGridData_getSecondPoint__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getSecondPoint__SWIG_1")]
    public static extern IntPtr OdTvGridData_getSecondPoint__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getStyle__SWIG_0")]
    public static extern int OdTvGridData_getStyle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getStyle__SWIG_1")]
    public static extern int OdTvGridData_getStyle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getType__SWIG_0")]
    public static extern int OdTvGridData_getType__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_getType__SWIG_1")]
    public static extern int OdTvGridData_getType__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_set")]
    public static extern int OdTvGridData_set(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, int jarg5, int jarg6, int jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_setCrossesSize")]
    public static extern int OdTvGridData_setCrossesSize(HandleRef jarg1, sbyte jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_setFirstCount")]
    public static extern int OdTvGridData_setFirstCount(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_setFirstPoint")]
    public static extern int OdTvGridData_setFirstPoint(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_setMinDrawCellArea")]
    public static extern int OdTvGridData_setMinDrawCellArea(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_setMinorGridParams__SWIG_0")]
    public static extern int OdTvGridData_setMinorGridParams__SWIG_0(HandleRef jarg1, bool jarg2, HandleRef jarg3, int jarg4, int jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_setMinorGridParams__SWIG_1")]
    public static extern int OdTvGridData_setMinorGridParams__SWIG_1(HandleRef jarg1, bool jarg2, HandleRef jarg3, int jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_setMinorGridParams__SWIG_2")]
    public static extern int OdTvGridData_setMinorGridParams__SWIG_2(HandleRef jarg1, bool jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_setOrigin")]
    public static extern int OdTvGridData_setOrigin(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_setSecondCount")]
    public static extern int OdTvGridData_setSecondCount(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_setSecondPoint")]
    public static extern int OdTvGridData_setSecondPoint(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_setStyle")]
    public static extern int OdTvGridData_setStyle(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGridData_setType")]
    public static extern int OdTvGridData_setType(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDeviceId_SWIGUpcast")]
    public static extern IntPtr OdTvGsDeviceId_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDeviceId_openObject__SWIG_0")]
    public static extern IntPtr OdTvGsDeviceId_openObject__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDeviceId_openObject__SWIG_1")]
    public static extern IntPtr OdTvGsDeviceId_openObject__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDeviceId_openObject__SWIG_2")]
    public static extern IntPtr OdTvGsDeviceId_openObject__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_SWIGUpcast")]
    public static extern IntPtr OdTvGsDevice_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_addView")]
    public static extern int OdTvGsDevice_addView(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_createView__SWIG_0")]
    public static extern IntPtr OdTvGsDevice_createView__SWIG_0(HandleRef jarg1, string jarg2, bool jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_createView__SWIG_1")]
    public static extern IntPtr OdTvGsDevice_createView__SWIG_1(HandleRef jarg1, string jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_createView__SWIG_2")]
    public static extern IntPtr OdTvGsDevice_createView__SWIG_2(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_eraseAllViews")]
    public static extern int OdTvGsDevice_eraseAllViews(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_eraseView__SWIG_0")]
    public static extern bool OdTvGsDevice_eraseView__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_eraseView__SWIG_1")]
    public static extern bool OdTvGsDevice_eraseView__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_eraseView__SWIG_2")]
    public static extern bool OdTvGsDevice_eraseView__SWIG_2(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_eraseView__SWIG_3")]
    public static extern bool OdTvGsDevice_eraseView__SWIG_3(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getActiveView__SWIG_0")]
    public static extern IntPtr OdTvGsDevice_getActiveView__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getActiveView__SWIG_1")]
    public static extern IntPtr OdTvGsDevice_getActiveView__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getActive__SWIG_0")]
    public static extern bool OdTvGsDevice_getActive__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getActive__SWIG_1")]
    public static extern bool OdTvGsDevice_getActive__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getBackgroundColor__SWIG_0")]
    public static extern uint OdTvGsDevice_getBackgroundColor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getBackgroundColor__SWIG_1")]
    public static extern uint OdTvGsDevice_getBackgroundColor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getBackgroundPartialView__SWIG_0")]
    public static extern bool OdTvGsDevice_getBackgroundPartialView__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getBackgroundPartialView__SWIG_1")]
    public static extern bool OdTvGsDevice_getBackgroundPartialView__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getBackgroundPartialViewingInProgress__SWIG_0")]
    public static extern bool OdTvGsDevice_getBackgroundPartialViewingInProgress__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getBackgroundPartialViewingInProgress__SWIG_1")]
    public static extern bool OdTvGsDevice_getBackgroundPartialViewingInProgress__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getGsDeviceName__SWIG_0")]
    public static extern int OdTvGsDevice_getGsDeviceName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getGsDeviceName__SWIG_1")]
    public static extern int OdTvGsDevice_getGsDeviceName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getLineSmoothing__SWIG_0")]
    public static extern bool OdTvGsDevice_getLineSmoothing__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getLineSmoothing__SWIG_1")]
    public static extern bool OdTvGsDevice_getLineSmoothing__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getLineWeightConfiguration__SWIG_0")]
    public static extern byte OdTvGsDevice_getLineWeightConfiguration__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getLineWeightConfiguration__SWIG_1")]
    public static extern byte OdTvGsDevice_getLineWeightConfiguration__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getLogicalPalette")]
    public static extern IntPtr OdTvGsDevice_getLogicalPalette(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getName__SWIG_0")]
    public static extern string OdTvGsDevice_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getName__SWIG_1")]
    public static extern string OdTvGsDevice_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getOption__SWIG_0")]
    public static extern int OdTvGsDevice_getOption__SWIG_0(HandleRef jarg1, int jarg2, out bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getOption__SWIG_1")]
    public static extern int OdTvGsDevice_getOption__SWIG_1(HandleRef jarg1, int jarg2, out short jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getOption__SWIG_2")]
    public static extern int OdTvGsDevice_getOption__SWIG_2(HandleRef jarg1, int jarg2, out int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getOption__SWIG_3")]
    public static extern int OdTvGsDevice_getOption__SWIG_3(HandleRef jarg1, int jarg2, out double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getOption__SWIG_4")]
    public static extern int OdTvGsDevice_getOption__SWIG_4(HandleRef jarg1, int jarg2, out uint jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getRasterImage__SWIG_0")]
    public static extern IntPtr OdTvGsDevice_getRasterImage__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getRasterImage__SWIG_1")]
    public static extern IntPtr OdTvGsDevice_getRasterImage__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getRegenAbort__SWIG_0")]
    public static extern IntPtr OdTvGsDevice_getRegenAbort__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getRegenAbort__SWIG_1")]
    public static extern IntPtr OdTvGsDevice_getRegenAbort__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getShowFPS__SWIG_0")]
    public static extern bool OdTvGsDevice_getShowFPS__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getShowFPS__SWIG_1")]
    public static extern bool OdTvGsDevice_getShowFPS__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_getSize")]
    public static extern int OdTvGsDevice_getSize(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_insertView")]
    public static extern int OdTvGsDevice_insertView(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_invalidate__SWIG_0")]
    public static extern int OdTvGsDevice_invalidate__SWIG_0(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_invalidate__SWIG_1")]
    public static extern int OdTvGsDevice_invalidate__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_isBitmap__SWIG_0")]
    public static extern bool OdTvGsDevice_isBitmap__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_isBitmap__SWIG_1")]
    public static extern bool OdTvGsDevice_isBitmap__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_isGsLoaded__SWIG_0")]
    public static extern bool OdTvGsDevice_isGsLoaded__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_isGsLoaded__SWIG_1")]
    public static extern bool OdTvGsDevice_isGsLoaded__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_isValid__SWIG_0")]
    public static extern bool OdTvGsDevice_isValid__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_isValid__SWIG_1")]
    public static extern bool OdTvGsDevice_isValid__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_numViews__SWIG_0")]
    public static extern int OdTvGsDevice_numViews__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_numViews__SWIG_1")]
    public static extern int OdTvGsDevice_numViews__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_onDisplayChange")]
    public static extern int OdTvGsDevice_onDisplayChange(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_onSize")]
    public static extern int OdTvGsDevice_onSize(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_regen")]
    public static extern int OdTvGsDevice_regen(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_removeView__SWIG_0")]
    public static extern bool OdTvGsDevice_removeView__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_removeView__SWIG_1")]
    public static extern bool OdTvGsDevice_removeView__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setActive")]
    public static extern int OdTvGsDevice_setActive(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setBackgroundColor")]
    public static extern int OdTvGsDevice_setBackgroundColor(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setBackgroundPartialView")]
    public static extern int OdTvGsDevice_setBackgroundPartialView(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setLineSmoothing")]
    public static extern int OdTvGsDevice_setLineSmoothing(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setLineWeightConfiguration")]
    public static extern int OdTvGsDevice_setLineWeightConfiguration(HandleRef jarg1, int jarg2, byte jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setLogicalPalette")]
    public static extern int OdTvGsDevice_setLogicalPalette(HandleRef jarg1, uint[] jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setName")]
    public static extern int OdTvGsDevice_setName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setOption__SWIG_0")]
    public static extern int OdTvGsDevice_setOption__SWIG_0(HandleRef jarg1, int jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setOption__SWIG_1")]
    public static extern int OdTvGsDevice_setOption__SWIG_1(HandleRef jarg1, int jarg2, short jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setOption__SWIG_2")]
    public static extern int OdTvGsDevice_setOption__SWIG_2(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setOption__SWIG_3")]
    public static extern int OdTvGsDevice_setOption__SWIG_3(HandleRef jarg1, int jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setOption__SWIG_4")]
    public static extern int OdTvGsDevice_setOption__SWIG_4(HandleRef jarg1, int jarg2, uint jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setRegenAbort")]
    public static extern int OdTvGsDevice_setRegenAbort(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setShowFPS")]
    public static extern int OdTvGsDevice_setShowFPS(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setupGsBitmap__SWIG_0")]
    public static extern int OdTvGsDevice_setupGsBitmap__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, int jarg4, string jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setupGsBitmap__SWIG_1")]
    public static extern int OdTvGsDevice_setupGsBitmap__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setupGsWithContext__SWIG_0")]
    public static extern int OdTvGsDevice_setupGsWithContext__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3, int jarg4, string jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setupGsWithContext__SWIG_1")]
    public static extern int OdTvGsDevice_setupGsWithContext__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3, int jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setupGs__SWIG_0")]
    public static extern int OdTvGsDevice_setupGs__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3, int jarg4, string jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_setupGs__SWIG_1")]
    public static extern int OdTvGsDevice_setupGs__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3, int jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_unloadGs")]
    public static extern int OdTvGsDevice_unloadGs(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_update__SWIG_0")]
    public static extern int OdTvGsDevice_update__SWIG_0(HandleRef jarg1, HandleRef jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_update__SWIG_1")]
    public static extern int OdTvGsDevice_update__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_update__SWIG_2")]
    public static extern int OdTvGsDevice_update__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_viewAt__SWIG_0")]
    public static extern IntPtr OdTvGsDevice_viewAt__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_viewAt__SWIG_1")]
    public static extern IntPtr OdTvGsDevice_viewAt__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_viewAt__SWIG_2")]
    public static extern IntPtr OdTvGsDevice_viewAt__SWIG_2(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsDevice_viewAt__SWIG_3")]
    public static extern IntPtr OdTvGsDevice_viewAt__SWIG_3(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundId_SWIGUpcast")]
    public static extern IntPtr OdTvGsViewBackgroundId_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundId_getType__SWIG_0")]
    public static extern int OdTvGsViewBackgroundId_getType__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundId_getType__SWIG_1")]
    public static extern int OdTvGsViewBackgroundId_getType__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundId_openAsGradientBackground__SWIG_0")]
    public static extern IntPtr OdTvGsViewBackgroundId_openAsGradientBackground__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundId_openAsGradientBackground__SWIG_1")]
    public static extern IntPtr OdTvGsViewBackgroundId_openAsGradientBackground__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundId_openAsGradientBackground__SWIG_2")]
    public static extern IntPtr OdTvGsViewBackgroundId_openAsGradientBackground__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundId_openAsImageBackground__SWIG_0")]
    public static extern IntPtr OdTvGsViewBackgroundId_openAsImageBackground__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundId_openAsImageBackground__SWIG_1")]
    public static extern IntPtr OdTvGsViewBackgroundId_openAsImageBackground__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundId_openAsImageBackground__SWIG_2")]
    public static extern IntPtr OdTvGsViewBackgroundId_openAsImageBackground__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundId_openAsSolidBackground__SWIG_0")]
    public static extern IntPtr OdTvGsViewBackgroundId_openAsSolidBackground__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundId_openAsSolidBackground__SWIG_1")]
    public static extern IntPtr OdTvGsViewBackgroundId_openAsSolidBackground__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundId_openAsSolidBackground__SWIG_2")]
    public static extern IntPtr OdTvGsViewBackgroundId_openAsSolidBackground__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundsIterator_SWIGUpcast")]
    public static extern IntPtr OdTvGsViewBackgroundsIterator_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundsIterator_getGsViewBackground__SWIG_0")]
    public static extern IntPtr OdTvGsViewBackgroundsIterator_getGsViewBackground__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundsIterator_getGsViewBackground__SWIG_1")]
    public static extern IntPtr OdTvGsViewBackgroundsIterator_getGsViewBackground__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewBackgroundsIterator_seek")]
    public static extern int OdTvGsViewBackgroundsIterator_seek(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_SWIGUpcast")]
    public static extern IntPtr OdTvGsViewGradientBackground_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getColorBottom__SWIG_0")]
    public static extern IntPtr OdTvGsViewGradientBackground_getColorBottom__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getColorBottom__SWIG_1")]
    public static extern IntPtr OdTvGsViewGradientBackground_getColorBottom__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getColorMiddle__SWIG_0")]
    public static extern IntPtr OdTvGsViewGradientBackground_getColorMiddle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getColorMiddle__SWIG_1")]
    public static extern IntPtr OdTvGsViewGradientBackground_getColorMiddle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getColorTop__SWIG_0")]
    public static extern IntPtr OdTvGsViewGradientBackground_getColorTop__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getColorTop__SWIG_1")]
    public static extern IntPtr OdTvGsViewGradientBackground_getColorTop__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getHeight__SWIG_0")]
    public static extern double OdTvGsViewGradientBackground_getHeight__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getHeight__SWIG_1")]
    public static extern double OdTvGsViewGradientBackground_getHeight__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getHorizon__SWIG_0")]
    public static extern double OdTvGsViewGradientBackground_getHorizon__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getHorizon__SWIG_1")]
    public static extern double OdTvGsViewGradientBackground_getHorizon__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getName__SWIG_0")]
    public static extern string OdTvGsViewGradientBackground_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getName__SWIG_1")]
    public static extern string OdTvGsViewGradientBackground_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getRotation__SWIG_0")]
    public static extern double OdTvGsViewGradientBackground_getRotation__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_getRotation__SWIG_1")]
    public static extern double OdTvGsViewGradientBackground_getRotation__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_setColorBottom")]
    public static extern int OdTvGsViewGradientBackground_setColorBottom(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_setColorMiddle")]
    public static extern int OdTvGsViewGradientBackground_setColorMiddle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_setColorTop")]
    public static extern int OdTvGsViewGradientBackground_setColorTop(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_setHeight")]
    public static extern int OdTvGsViewGradientBackground_setHeight(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_setHorizon")]
    public static extern int OdTvGsViewGradientBackground_setHorizon(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_setName")]
    public static extern int OdTvGsViewGradientBackground_setName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewGradientBackground_setRotation")]
    public static extern int OdTvGsViewGradientBackground_setRotation(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewId_SWIGUpcast")]
    public static extern IntPtr OdTvGsViewId_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewId_openObject__SWIG_0")]
    public static extern IntPtr OdTvGsViewId_openObject__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewId_openObject__SWIG_1")]
    public static extern IntPtr OdTvGsViewId_openObject__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewId_openObject__SWIG_2")]
    public static extern IntPtr OdTvGsViewId_openObject__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_SWIGUpcast")]
    public static extern IntPtr OdTvGsViewImageBackground_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getFitToScreen__SWIG_0")]
    public static extern bool OdTvGsViewImageBackground_getFitToScreen__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getFitToScreen__SWIG_1")]
    public static extern bool OdTvGsViewImageBackground_getFitToScreen__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getImageFilename__SWIG_0")]
    public static extern string OdTvGsViewImageBackground_getImageFilename__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getImageFilename__SWIG_1")]
    public static extern string OdTvGsViewImageBackground_getImageFilename__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getMaintainAspectRatio__SWIG_0")]
    public static extern bool OdTvGsViewImageBackground_getMaintainAspectRatio__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getMaintainAspectRatio__SWIG_1")]
    public static extern bool OdTvGsViewImageBackground_getMaintainAspectRatio__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getName__SWIG_0")]
    public static extern string OdTvGsViewImageBackground_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getName__SWIG_1")]
    public static extern string OdTvGsViewImageBackground_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getUseTiling__SWIG_0")]
    public static extern bool OdTvGsViewImageBackground_getUseTiling__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getUseTiling__SWIG_1")]
    public static extern bool OdTvGsViewImageBackground_getUseTiling__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getXOffset__SWIG_0")]
    public static extern double OdTvGsViewImageBackground_getXOffset__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getXOffset__SWIG_1")]
    public static extern double OdTvGsViewImageBackground_getXOffset__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getXScale__SWIG_0")]
    public static extern double OdTvGsViewImageBackground_getXScale__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getXScale__SWIG_1")]
    public static extern double OdTvGsViewImageBackground_getXScale__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getYOffset__SWIG_0")]
    public static extern double OdTvGsViewImageBackground_getYOffset__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getYOffset__SWIG_1")]
    public static extern double OdTvGsViewImageBackground_getYOffset__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getYScale__SWIG_0")]
    public static extern double OdTvGsViewImageBackground_getYScale__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_getYScale__SWIG_1")]
    public static extern double OdTvGsViewImageBackground_getYScale__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_setFitToScreen")]
    public static extern int OdTvGsViewImageBackground_setFitToScreen(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_setImageFilename")]
    public static extern int OdTvGsViewImageBackground_setImageFilename(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_setMaintainAspectRatio")]
    public static extern int OdTvGsViewImageBackground_setMaintainAspectRatio(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_setName")]
    public static extern int OdTvGsViewImageBackground_setName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_setUseTiling")]
    public static extern int OdTvGsViewImageBackground_setUseTiling(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_setXOffset")]
    public static extern int OdTvGsViewImageBackground_setXOffset(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_setXScale")]
    public static extern int OdTvGsViewImageBackground_setXScale(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_setYOffset")]
    public static extern int OdTvGsViewImageBackground_setYOffset(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewImageBackground_setYScale")]
    public static extern int OdTvGsViewImageBackground_setYScale(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewSolidBackground_SWIGUpcast")]
    public static extern IntPtr OdTvGsViewSolidBackground_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewSolidBackground_getColorSolid__SWIG_0")]
    public static extern IntPtr OdTvGsViewSolidBackground_getColorSolid__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewSolidBackground_getColorSolid__SWIG_1")]
    public static extern IntPtr OdTvGsViewSolidBackground_getColorSolid__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewSolidBackground_getName__SWIG_0")]
    public static extern string OdTvGsViewSolidBackground_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewSolidBackground_getName__SWIG_1")]
    public static extern string OdTvGsViewSolidBackground_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewSolidBackground_setColorSolid")]
    public static extern int OdTvGsViewSolidBackground_setColorSolid(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsViewSolidBackground_setName")]
    public static extern int OdTvGsViewSolidBackground_setName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_SWIGUpcast")]
    public static extern IntPtr OdTvGsView_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_ViewportObjectInfo_m_numPtsInContours_get")]
    public static extern IntPtr OdTvGsView_ViewportObjectInfo_m_numPtsInContours_get(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_ViewportObjectInfo_m_numPtsInContours_set")]
    public static extern void OdTvGsView_ViewportObjectInfo_m_numPtsInContours_set(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_ViewportObjectInfo_m_wcsCountoursPts_get")]
    public static extern IntPtr OdTvGsView_ViewportObjectInfo_m_wcsCountoursPts_get(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_ViewportObjectInfo_m_wcsCountoursPts_set")]
    public static extern void OdTvGsView_ViewportObjectInfo_m_wcsCountoursPts_set(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_ViewportObjectInfo_m_wcsLowerLeft_get")]
    public static extern IntPtr OdTvGsView_ViewportObjectInfo_m_wcsLowerLeft_get(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_ViewportObjectInfo_m_wcsLowerLeft_set")]
    public static extern void OdTvGsView_ViewportObjectInfo_m_wcsLowerLeft_set(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_ViewportObjectInfo_m_wcsUpperRight_get")]
    public static extern IntPtr OdTvGsView_ViewportObjectInfo_m_wcsUpperRight_get(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_ViewportObjectInfo_m_wcsUpperRight_set")]
    public static extern void OdTvGsView_ViewportObjectInfo_m_wcsUpperRight_set(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_addCuttingPlane")]
    public static extern int OdTvGsView_addCuttingPlane(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_addModel__SWIG_0")]
    public static extern bool OdTvGsView_addModel__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_addModel__SWIG_1")]
    public static extern bool OdTvGsView_addModel__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_addSibling")]
    public static extern int OdTvGsView_addSibling(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_addViewportObject")]
    public static extern int OdTvGsView_addViewportObject(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_beginInteractivity")]
    public static extern int OdTvGsView_beginInteractivity(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_defaultLightingColor__SWIG_0")]
    public static extern IntPtr OdTvGsView_defaultLightingColor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_defaultLightingColor__SWIG_1")]
    public static extern IntPtr OdTvGsView_defaultLightingColor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_defaultLightingEnabled__SWIG_0")]
    public static extern bool OdTvGsView_defaultLightingEnabled__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_defaultLightingEnabled__SWIG_1")]
    public static extern bool OdTvGsView_defaultLightingEnabled__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_defaultLightingIntensity__SWIG_0")]
    public static extern double OdTvGsView_defaultLightingIntensity__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_defaultLightingIntensity__SWIG_1")]
    public static extern double OdTvGsView_defaultLightingIntensity__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_defaultLightingType__SWIG_0")]
    public static extern int OdTvGsView_defaultLightingType__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_defaultLightingType__SWIG_1")]
    public static extern int OdTvGsView_defaultLightingType__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_device__SWIG_0")]
    public static extern IntPtr OdTvGsView_device__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_device__SWIG_1")]
    public static extern IntPtr OdTvGsView_device__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_dolly__SWIG_0")]
    public static extern int OdTvGsView_dolly__SWIG_0(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_dolly__SWIG_1")]
    public static extern int OdTvGsView_dolly__SWIG_1(HandleRef jarg1, double jarg2, double jarg3, double jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_enableDefaultLighting__SWIG_0")]
    public static extern int OdTvGsView_enableDefaultLighting__SWIG_0(HandleRef jarg1, bool jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_enableDefaultLighting__SWIG_1")]
    public static extern int OdTvGsView_enableDefaultLighting__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_endInteractivity")]
    public static extern int OdTvGsView_endInteractivity(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_eraseAllModels")]
    public static extern int OdTvGsView_eraseAllModels(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_eraseModel__SWIG_0")]
    public static extern bool OdTvGsView_eraseModel__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_eraseModel__SWIG_1")]
    public static extern bool OdTvGsView_eraseModel__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_eyeToWorldMatrix__SWIG_0")]
    public static extern IntPtr OdTvGsView_eyeToWorldMatrix__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_eyeToWorldMatrix__SWIG_1")]
    public static extern IntPtr OdTvGsView_eyeToWorldMatrix__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_fieldHeight__SWIG_0")]
    public static extern double OdTvGsView_fieldHeight__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_fieldHeight__SWIG_1")]
    public static extern double OdTvGsView_fieldHeight__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_fieldWidth__SWIG_0")]
    public static extern double OdTvGsView_fieldWidth__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_fieldWidth__SWIG_1")]
    public static extern double OdTvGsView_fieldWidth__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_get2dMode__SWIG_0")]
    public static extern bool OdTvGsView_get2dMode__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_get2dMode__SWIG_1")]
    public static extern bool OdTvGsView_get2dMode__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getActive__SWIG_0")]
    public static extern bool OdTvGsView_getActive__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getActive__SWIG_1")]
    public static extern bool OdTvGsView_getActive__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getAmbientLightColor__SWIG_0")]
    public static extern IntPtr OdTvGsView_getAmbientLightColor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getAmbientLightColor__SWIG_1")]
    public static extern IntPtr OdTvGsView_getAmbientLightColor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getBackClip__SWIG_0")]
    public static extern bool OdTvGsView_getBackClip__SWIG_0(HandleRef jarg1, out double jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getBackClip__SWIG_1")]
    public static extern bool OdTvGsView_getBackClip__SWIG_1(HandleRef jarg1, out double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getBackground__SWIG_0")]
    public static extern IntPtr OdTvGsView_getBackground__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getBackground__SWIG_1")]
    public static extern IntPtr OdTvGsView_getBackground__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getBorderProperties")]
    public static extern int OdTvGsView_getBorderProperties(HandleRef jarg1, out uint jarg2, out uint jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getBorderVisibility__SWIG_0")]
    public static extern bool OdTvGsView_getBorderVisibility__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getBorderVisibility__SWIG_1")]
    public static extern bool OdTvGsView_getBorderVisibility__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getClipRegion")]
    public static extern int OdTvGsView_getClipRegion(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3, out bool jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getCuttingPlane")]
    public static extern int OdTvGsView_getCuttingPlane(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getCuttingPlaneFillEnabled__SWIG_0")]
    public static extern bool OdTvGsView_getCuttingPlaneFillEnabled__SWIG_0(HandleRef jarg1, out uint jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getCuttingPlaneFillEnabled__SWIG_1")]
    public static extern bool OdTvGsView_getCuttingPlaneFillEnabled__SWIG_1(HandleRef jarg1, out uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getCuttingPlaneFillPatternEnabled__SWIG_0")]
    public static extern bool OdTvGsView_getCuttingPlaneFillPatternEnabled__SWIG_0(HandleRef jarg1, HandleRef jarg2, out uint jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getCuttingPlaneFillPatternEnabled__SWIG_1")]
    public static extern bool OdTvGsView_getCuttingPlaneFillPatternEnabled__SWIG_1(HandleRef jarg1, HandleRef jarg2, out uint jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getFrontClip__SWIG_0")]
    public static extern bool OdTvGsView_getFrontClip__SWIG_0(HandleRef jarg1, out double jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getFrontClip__SWIG_1")]
    public static extern bool OdTvGsView_getFrontClip__SWIG_1(HandleRef jarg1, out double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getHiddenLayers__SWIG_0")]
    public static extern IntPtr OdTvGsView_getHiddenLayers__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getHiddenLayers__SWIG_1")]
    public static extern IntPtr OdTvGsView_getHiddenLayers__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getInteractivityFrameRate__SWIG_0")]
    public static extern double OdTvGsView_getInteractivityFrameRate__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getInteractivityFrameRate__SWIG_1")]
    public static extern double OdTvGsView_getInteractivityFrameRate__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getLastViewExtents__SWIG_0")]
    public static extern bool OdTvGsView_getLastViewExtents__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getLastViewExtents__SWIG_1")]
    public static extern bool OdTvGsView_getLastViewExtents__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getLineWeightMode__SWIG_0")]
    public static extern int OdTvGsView_getLineWeightMode__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getLineWeightMode__SWIG_1")]
    public static extern int OdTvGsView_getLineWeightMode__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getLineWeightScale__SWIG_0")]
    public static extern double OdTvGsView_getLineWeightScale__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getLineWeightScale__SWIG_1")]
    public static extern double OdTvGsView_getLineWeightScale__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getName__SWIG_0")]
    public static extern string OdTvGsView_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getName__SWIG_1")]
    public static extern string OdTvGsView_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getNeedSaveInFile__SWIG_0")]
    public static extern bool OdTvGsView_getNeedSaveInFile__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getNeedSaveInFile__SWIG_1")]
    public static extern bool OdTvGsView_getNeedSaveInFile__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getNumPixelsInUnitSquare__SWIG_0")]
    public static extern int OdTvGsView_getNumPixelsInUnitSquare__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getNumPixelsInUnitSquare__SWIG_1")]
    public static extern int OdTvGsView_getNumPixelsInUnitSquare__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getSiblingOwner__SWIG_0")]
    public static extern IntPtr OdTvGsView_getSiblingOwner__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getSiblingOwner__SWIG_1")]
    public static extern IntPtr OdTvGsView_getSiblingOwner__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getViewportObjectOwner__SWIG_0")]
    public static extern IntPtr OdTvGsView_getViewportObjectOwner__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getViewportObjectOwner__SWIG_1")]
    public static extern IntPtr OdTvGsView_getViewportObjectOwner__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getViewport__SWIG_0")]
    public static extern int OdTvGsView_getViewport__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getViewport__SWIG_1")]
    public static extern int OdTvGsView_getViewport__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getVisualStyle__SWIG_0")]
    public static extern IntPtr OdTvGsView_getVisualStyle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_getVisualStyle__SWIG_1")]
    public static extern IntPtr OdTvGsView_getVisualStyle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_hideLayer")]
    public static extern int OdTvGsView_hideLayer(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_highlight__SWIG_0")]
    public static extern int OdTvGsView_highlight__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_highlight__SWIG_1")]
    public static extern int OdTvGsView_highlight__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_isInInteractivity__SWIG_0")]
    public static extern bool OdTvGsView_isInInteractivity__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_isInInteractivity__SWIG_1")]
    public static extern bool OdTvGsView_isInInteractivity__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_isLayerHidden__SWIG_0")]
    public static extern bool OdTvGsView_isLayerHidden__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_isLayerHidden__SWIG_1")]
    public static extern bool OdTvGsView_isLayerHidden__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_isPerspective__SWIG_0")]
    public static extern bool OdTvGsView_isPerspective__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_isPerspective__SWIG_1")]
    public static extern bool OdTvGsView_isPerspective__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_isPointVisibleInView__SWIG_0")]
    public static extern bool OdTvGsView_isPointVisibleInView__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_isPointVisibleInView__SWIG_1")]
    public static extern bool OdTvGsView_isPointVisibleInView__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_lensLength__SWIG_0")]
    public static extern double OdTvGsView_lensLength__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_lensLength__SWIG_1")]
    public static extern double OdTvGsView_lensLength__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_mode__SWIG_0")]
    public static extern int OdTvGsView_mode__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_mode__SWIG_1")]
    public static extern int OdTvGsView_mode__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_modelAt__SWIG_0")]
    public static extern IntPtr OdTvGsView_modelAt__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_modelAt__SWIG_1")]
    public static extern IntPtr OdTvGsView_modelAt__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_numCuttingPlanes__SWIG_0")]
    public static extern uint OdTvGsView_numCuttingPlanes__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_numCuttingPlanes__SWIG_1")]
    public static extern uint OdTvGsView_numCuttingPlanes__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_numModels__SWIG_0")]
    public static extern int OdTvGsView_numModels__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_numModels__SWIG_1")]
    public static extern int OdTvGsView_numModels__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_orbit")]
    public static extern int OdTvGsView_orbit(HandleRef jarg1, double jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_pan")]
    public static extern int OdTvGsView_pan(HandleRef jarg1, double jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_pointInView__SWIG_0")]
    public static extern bool OdTvGsView_pointInView__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_pointInView__SWIG_1")]
    public static extern bool OdTvGsView_pointInView__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_position__SWIG_0")]
    public static extern IntPtr OdTvGsView_position__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_position__SWIG_1")]
    public static extern IntPtr OdTvGsView_position__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_projectionMatrix__SWIG_0")]
    public static extern IntPtr OdTvGsView_projectionMatrix__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_projectionMatrix__SWIG_1")]
    public static extern IntPtr OdTvGsView_projectionMatrix__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_regen")]
    public static extern int OdTvGsView_regen(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_removeClipRegion")]
    public static extern int OdTvGsView_removeClipRegion(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_removeCuttingPlane")]
    public static extern int OdTvGsView_removeCuttingPlane(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_removeCuttingPlanes")]
    public static extern int OdTvGsView_removeCuttingPlanes(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_removeSibling")]
    public static extern int OdTvGsView_removeSibling(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_roll")]
    public static extern int OdTvGsView_roll(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_screenMatrix__SWIG_0")]
    public static extern IntPtr OdTvGsView_screenMatrix__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_screenMatrix__SWIG_1")]
    public static extern IntPtr OdTvGsView_screenMatrix__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_select__SWIG_0")]
    public static extern IntPtr OdTvGsView_select__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3, HandleRef jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_select__SWIG_1")]
    public static extern IntPtr OdTvGsView_select__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_set2dMode")]
    public static extern int OdTvGsView_set2dMode(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setActive")]
    public static extern int OdTvGsView_setActive(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setAmbientLightColor")]
    public static extern int OdTvGsView_setAmbientLightColor(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setBackClip__SWIG_0")]
    public static extern int OdTvGsView_setBackClip__SWIG_0(HandleRef jarg1, bool jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setBackClip__SWIG_1")]
    public static extern int OdTvGsView_setBackClip__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setBackground")]
    public static extern int OdTvGsView_setBackground(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setBorderProperties")]
    public static extern int OdTvGsView_setBorderProperties(HandleRef jarg1, uint jarg2, uint jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setBorderVisibility")]
    public static extern int OdTvGsView_setBorderVisibility(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setClipRegion__SWIG_0")]
    public static extern int OdTvGsView_setClipRegion__SWIG_0(HandleRef jarg1, uint jarg2, ref uint jarg3, HandleRef jarg4, bool jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setClipRegion__SWIG_1")]
    public static extern int OdTvGsView_setClipRegion__SWIG_1(HandleRef jarg1, uint jarg2, ref uint jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setCuttingPlaneFillPatternEnabled__SWIG_0")]
    public static extern int OdTvGsView_setCuttingPlaneFillPatternEnabled__SWIG_0(HandleRef jarg1, bool jarg2, int jarg3, uint jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setCuttingPlaneFillPatternEnabled__SWIG_1")]
    public static extern int OdTvGsView_setCuttingPlaneFillPatternEnabled__SWIG_1(HandleRef jarg1, bool jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setDefaultLightingColor")]
    public static extern int OdTvGsView_setDefaultLightingColor(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setDefaultLightingIntensity")]
    public static extern int OdTvGsView_setDefaultLightingIntensity(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setEnableCuttingPlaneFill__SWIG_0")]
    public static extern int OdTvGsView_setEnableCuttingPlaneFill__SWIG_0(HandleRef jarg1, bool jarg2, uint jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setEnableCuttingPlaneFill__SWIG_1")]
    public static extern int OdTvGsView_setEnableCuttingPlaneFill__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setFrontClip__SWIG_0")]
    public static extern int OdTvGsView_setFrontClip__SWIG_0(HandleRef jarg1, bool jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setFrontClip__SWIG_1")]
    public static extern int OdTvGsView_setFrontClip__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setLensLength")]
    public static extern int OdTvGsView_setLensLength(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setLineWeightEnum")]
    public static extern int OdTvGsView_setLineWeightEnum(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setLineWeightMode")]
    public static extern int OdTvGsView_setLineWeightMode(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setLineWeightScale")]
    public static extern int OdTvGsView_setLineWeightScale(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setMode")]
    public static extern int OdTvGsView_setMode(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setName")]
    public static extern int OdTvGsView_setName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setUserDefinedLightDirection")]
    public static extern int OdTvGsView_setUserDefinedLightDirection(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setView__SWIG_0")]
    public static extern int OdTvGsView_setView__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, double jarg6, int jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setView__SWIG_1")]
    public static extern int OdTvGsView_setView__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, double jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setViewport__SWIG_0")]
    public static extern int OdTvGsView_setViewport__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setViewport__SWIG_1")]
    public static extern int OdTvGsView_setViewport__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_setVisualStyle")]
    public static extern int OdTvGsView_setVisualStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_target__SWIG_0")]
    public static extern IntPtr OdTvGsView_target__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_target__SWIG_1")]
    public static extern IntPtr OdTvGsView_target__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_unhideAllLayers")]
    public static extern int OdTvGsView_unhideAllLayers(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_unhideLayer")]
    public static extern int OdTvGsView_unhideLayer(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_upVector__SWIG_0")]
    public static extern IntPtr OdTvGsView_upVector__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_upVector__SWIG_1")]
    public static extern IntPtr OdTvGsView_upVector__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_updateCuttingPlane")]
    public static extern int OdTvGsView_updateCuttingPlane(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_userDefinedLightDirection__SWIG_0")]
    public static extern IntPtr OdTvGsView_userDefinedLightDirection__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_userDefinedLightDirection__SWIG_1")]
    public static extern IntPtr OdTvGsView_userDefinedLightDirection__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_viewDcCorners")]
    public static extern int OdTvGsView_viewDcCorners(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_viewExtents__SWIG_0")]
    public static extern bool OdTvGsView_viewExtents__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_viewExtents__SWIG_1")]
    public static extern bool OdTvGsView_viewExtents__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_viewingMatrix__SWIG_0")]
    public static extern IntPtr OdTvGsView_viewingMatrix__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_viewingMatrix__SWIG_1")]
    public static extern IntPtr OdTvGsView_viewingMatrix__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_worldToDeviceMatrix__SWIG_0")]
    public static extern IntPtr OdTvGsView_worldToDeviceMatrix__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_worldToDeviceMatrix__SWIG_1")]
    public static extern IntPtr OdTvGsView_worldToDeviceMatrix__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_zoom")]
    public static extern int OdTvGsView_zoom(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_zoomExtents__SWIG_0")]
    public static extern int OdTvGsView_zoomExtents__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_zoomExtents__SWIG_1")]
    public static extern int OdTvGsView_zoomExtents__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvGsView_zoomWindow")]
    public static extern int OdTvGsView_zoomWindow(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvHandledIObject_SWIGUpcast")]
    public static extern IntPtr OdTvHandledIObject_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvHandledIObject_getDatabaseHandle__SWIG_0")]
    public static extern ulong OdTvHandledIObject_getDatabaseHandle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvHandledIObject_getDatabaseHandle__SWIG_1")]
    public static extern ulong OdTvHandledIObject_getDatabaseHandle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvHandledIObject_getDatabase__SWIG_0")]
    public static extern IntPtr OdTvHandledIObject_getDatabase__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvHandledIObject_getDatabase__SWIG_1")]
    public static extern IntPtr OdTvHandledIObject_getDatabase__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvHandledIObject_isA")]
    public static extern string OdTvHandledIObject_isA(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternDef_deviation")]
    public static extern double OdTvHatchPatternDef_deviation(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternDef_patternLines__SWIG_0")]
    public static extern IntPtr OdTvHatchPatternDef_patternLines__SWIG_0(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternDef_patternScale")]
    public static extern double OdTvHatchPatternDef_patternScale(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternDef_setDeviation")]
    public static extern void OdTvHatchPatternDef_setDeviation(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternDef_setPatternLines")]
    public static extern void OdTvHatchPatternDef_setPatternLines(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternDef_setPatternScale")]
    public static extern void OdTvHatchPatternDef_setPatternScale(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternLineDef_basePoint")]
    public static extern IntPtr OdTvHatchPatternLineDef_basePoint(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternLineDef_dashes")]
    public static extern IntPtr OdTvHatchPatternLineDef_dashes(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternLineDef_lineAngle")]
    public static extern double OdTvHatchPatternLineDef_lineAngle(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternLineDef_patternOffset")]
    public static extern IntPtr OdTvHatchPatternLineDef_patternOffset(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternLineDef_setBasePoint")]
    public static extern void OdTvHatchPatternLineDef_setBasePoint(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternLineDef_setDashes")]
    public static extern void OdTvHatchPatternLineDef_setDashes(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternLineDef_setLineAngle")]
    public static extern void OdTvHatchPatternLineDef_setLineAngle(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvHatchPatternLineDef_setPatternOffset")]
    public static extern void OdTvHatchPatternLineDef_setPatternOffset(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvIObjectWithXdata_SWIGUpcast")]
    public static extern IntPtr OdTvIObjectWithXdata_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvIObjectWithXdata_appendUserData")]
    public static extern int OdTvIObjectWithXdata_appendUserData(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvIObjectWithXdata_clearUserData")]
    public static extern int OdTvIObjectWithXdata_clearUserData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvIObjectWithXdata_getUserDataApps")]
    public static extern int OdTvIObjectWithXdata_getUserDataApps(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvIObjectWithXdata_getUserDataCount__SWIG_0")]
    public static extern uint OdTvIObjectWithXdata_getUserDataCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvIObjectWithXdata_getUserDataCount__SWIG_1")]
    public static extern uint OdTvIObjectWithXdata_getUserDataCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvIObjectWithXdata_getUserData__SWIG_0")]
    public static extern IntPtr OdTvIObjectWithXdata_getUserData__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvIObjectWithXdata_getUserData__SWIG_1")]
    public static extern IntPtr OdTvIObjectWithXdata_getUserData__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvIObjectWithXdata_isA")]
    public static extern string OdTvIObjectWithXdata_isA(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvIObjectWithXdata_removeUserData")]
    public static extern int OdTvIObjectWithXdata_removeUserData(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvIObject_isA")]
    public static extern string OdTvIObject_isA(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvId_IsEqual")]
    public static extern bool OdTvId_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvId_IsNotEqual")]
    public static extern bool OdTvId_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvId_isNull")]
    public static extern bool OdTvId_isNull(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvId_setNull")]
    public static extern void OdTvId_setNull(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvIfcAppendParams_SWIGUpcast")]
    public static extern IntPtr OdTvIfcAppendParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvIfcImportParams_SWIGUpcast")]
    public static extern IntPtr OdTvIfcImportParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvIfcImportParams_getDeviation")]
    public static extern double OdTvIfcImportParams_getDeviation(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvIfcImportParams_getFeedbackForChooseCallback")]
    public static extern IntPtr OdTvIfcImportParams_getFeedbackForChooseCallback(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvIfcImportParams_getMaxPerCircle")]
    public static extern ushort OdTvIfcImportParams_getMaxPerCircle(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvIfcImportParams_getMinPerCircle")]
    public static extern ushort OdTvIfcImportParams_getMinPerCircle(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvIfcImportParams_getModelerType")]
    public static extern byte OdTvIfcImportParams_getModelerType(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvIfcImportParams_setDeviation")]
    public static extern void OdTvIfcImportParams_setDeviation(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvIfcImportParams_setFeedbackForChooseCallback")]
    public static extern void OdTvIfcImportParams_setFeedbackForChooseCallback(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvIfcImportParams_setMaxPerCircle")]
    public static extern void OdTvIfcImportParams_setMaxPerCircle(HandleRef jarg1, ushort jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvIfcImportParams_setMinPerCircle")]
    public static extern void OdTvIfcImportParams_setMinPerCircle(HandleRef jarg1, ushort jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvIfcImportParams_setModelerType")]
    public static extern void OdTvIfcImportParams_setModelerType(HandleRef jarg1, byte jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvImportPropertiesLoader_getAllProperties")]
    public static extern IntPtr OdTvImportPropertiesLoader_getAllProperties(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvImportPropertiesLoader_getProperties")]
    public static extern IntPtr OdTvImportPropertiesLoader_getProperties(HandleRef jarg1, ulong jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvImportPropertiesLoader_setNativeDatabase__SWIG_0")]
    public static extern void OdTvImportPropertiesLoader_setNativeDatabase__SWIG_0(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvImportPropertiesLoader_setNativeDatabase__SWIG_1")]
    public static extern void OdTvImportPropertiesLoader_setNativeDatabase__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInfiniteLineData_SWIGUpcast")]
    public static extern IntPtr OdTvInfiniteLineData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInfiniteLineData_get")]
    public static extern int OdTvInfiniteLineData_get(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvInfiniteLineData_getFirst__SWIG_0")]
    public static extern IntPtr OdTvInfiniteLineData_getFirst__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInfiniteLineData_getFirst__SWIG_1")]
    public static extern IntPtr OdTvInfiniteLineData_getFirst__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInfiniteLineData_getSecond__SWIG_0")]
    public static extern IntPtr OdTvInfiniteLineData_getSecond__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInfiniteLineData_getSecond__SWIG_1")]
    public static extern IntPtr OdTvInfiniteLineData_getSecond__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInfiniteLineData_getType__SWIG_0")]
    public static extern int OdTvInfiniteLineData_getType__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInfiniteLineData_getType__SWIG_1")]
    public static extern int OdTvInfiniteLineData_getType__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInfiniteLineData_set")]
    public static extern int OdTvInfiniteLineData_set(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvInfiniteLineData_setFirst")]
    public static extern int OdTvInfiniteLineData_setFirst(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInfiniteLineData_setSecond")]
    public static extern int OdTvInfiniteLineData_setSecond(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInfiniteLineData_setType")]
    public static extern int OdTvInfiniteLineData_setType(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsertData_SWIGUpcast")]
    public static extern IntPtr OdTvInsertData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsertData_getBlock__SWIG_0")]
    public static extern IntPtr OdTvInsertData_getBlock__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsertData_getBlock__SWIG_1")]
    public static extern IntPtr OdTvInsertData_getBlock__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsertData_setBlock")]
    public static extern int OdTvInsertData_setBlock(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_SWIGUpcast")]
    public static extern IntPtr OdTvInsert_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_addViewDependency")]
    public static extern int OdTvInsert_addViewDependency(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_appendSubEntity__SWIG_0")]
    public static extern IntPtr OdTvInsert_appendSubEntity__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_appendSubEntity__SWIG_1")]
    public static extern IntPtr OdTvInsert_appendSubEntity__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_appendSubEntity__SWIG_2")]
    public static extern IntPtr OdTvInsert_appendSubEntity__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_findSubEntity__SWIG_0")]
    public static extern IntPtr OdTvInsert_findSubEntity__SWIG_0(HandleRef jarg1, ulong jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_findSubEntity__SWIG_1")]
    public static extern IntPtr OdTvInsert_findSubEntity__SWIG_1(HandleRef jarg1, ulong jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getBlockTransform__SWIG_0")]
    public static extern IntPtr OdTvInsert_getBlockTransform__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getBlockTransform__SWIG_1")]
    public static extern IntPtr OdTvInsert_getBlockTransform__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getBlock__SWIG_0")]
    public static extern IntPtr OdTvInsert_getBlock__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getBlock__SWIG_1")]
    public static extern IntPtr OdTvInsert_getBlock__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getClippingBoundary")]
    public static extern int OdTvInsert_getClippingBoundary(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, out double jarg5, out double jarg6, out bool jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getColor__SWIG_0")]
    public static extern IntPtr OdTvInsert_getColor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getColor__SWIG_1")]
    public static extern IntPtr OdTvInsert_getColor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getContentsSelectable__SWIG_0")]
    public static extern bool OdTvInsert_getContentsSelectable__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getContentsSelectable__SWIG_1")]
    public static extern bool OdTvInsert_getContentsSelectable__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getExtents__SWIG_0")]
    public static extern int OdTvInsert_getExtents__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getExtents__SWIG_1")]
    public static extern int OdTvInsert_getExtents__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getLayer__SWIG_0")]
    public static extern IntPtr OdTvInsert_getLayer__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getLayer__SWIG_1")]
    public static extern IntPtr OdTvInsert_getLayer__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getLineWeight__SWIG_0")]
    public static extern IntPtr OdTvInsert_getLineWeight__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getLineWeight__SWIG_1")]
    public static extern IntPtr OdTvInsert_getLineWeight__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getLinetype__SWIG_0")]
    public static extern IntPtr OdTvInsert_getLinetype__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getLinetype__SWIG_1")]
    public static extern IntPtr OdTvInsert_getLinetype__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getName__SWIG_0")]
    public static extern string OdTvInsert_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getName__SWIG_1")]
    public static extern string OdTvInsert_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getNormal__SWIG_0")]
    public static extern IntPtr OdTvInsert_getNormal__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getNormal__SWIG_1")]
    public static extern IntPtr OdTvInsert_getNormal__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getPosition__SWIG_0")]
    public static extern IntPtr OdTvInsert_getPosition__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getPosition__SWIG_1")]
    public static extern IntPtr OdTvInsert_getPosition__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getRotation__SWIG_0")]
    public static extern double OdTvInsert_getRotation__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getRotation__SWIG_1")]
    public static extern double OdTvInsert_getRotation__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getScaleFactors__SWIG_0")]
    public static extern IntPtr OdTvInsert_getScaleFactors__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getScaleFactors__SWIG_1")]
    public static extern IntPtr OdTvInsert_getScaleFactors__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getViewDependencies__SWIG_0")]
    public static extern IntPtr OdTvInsert_getViewDependencies__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getViewDependencies__SWIG_1")]
    public static extern IntPtr OdTvInsert_getViewDependencies__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getVisibility__SWIG_0")]
    public static extern IntPtr OdTvInsert_getVisibility__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_getVisibility__SWIG_1")]
    public static extern IntPtr OdTvInsert_getVisibility__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_isViewDependent__SWIG_0")]
    public static extern bool OdTvInsert_isViewDependent__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_isViewDependent__SWIG_1")]
    public static extern bool OdTvInsert_isViewDependent__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_removeViewDependencies")]
    public static extern int OdTvInsert_removeViewDependencies(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_removeViewDependency")]
    public static extern int OdTvInsert_removeViewDependency(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setBlock")]
    public static extern int OdTvInsert_setBlock(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setBlockTransform")]
    public static extern int OdTvInsert_setBlockTransform(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setClippingBoundary__SWIG_0")]
    public static extern int OdTvInsert_setClippingBoundary__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, double jarg6, bool jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setClippingBoundary__SWIG_1")]
    public static extern int OdTvInsert_setClippingBoundary__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5, double jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setClippingBoundary__SWIG_2")]
    public static extern int OdTvInsert_setClippingBoundary__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, double jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setClippingBoundary__SWIG_3")]
    public static extern int OdTvInsert_setClippingBoundary__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setColor")]
    public static extern int OdTvInsert_setColor(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setContentsSelectable")]
    public static extern int OdTvInsert_setContentsSelectable(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setExtents")]
    public static extern int OdTvInsert_setExtents(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setLayer")]
    public static extern int OdTvInsert_setLayer(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setLineWeight")]
    public static extern int OdTvInsert_setLineWeight(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setLinetype")]
    public static extern int OdTvInsert_setLinetype(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setName")]
    public static extern int OdTvInsert_setName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setNormal")]
    public static extern int OdTvInsert_setNormal(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setPosition")]
    public static extern int OdTvInsert_setPosition(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setRotation")]
    public static extern int OdTvInsert_setRotation(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setScaleFactors")]
    public static extern int OdTvInsert_setScaleFactors(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvInsert_setVisibility")]
    public static extern int OdTvInsert_setVisibility(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvIterator_done__SWIG_0")]
    public static extern bool OdTvIterator_done__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvIterator_done__SWIG_1")]
    public static extern bool OdTvIterator_done__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvIterator_step")]
    public static extern int OdTvIterator_step(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayerDef_Assign")]
    public static extern IntPtr OdTvLayerDef_Assign(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayerDef_IsEqual")]
    public static extern bool OdTvLayerDef_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayerDef_IsNotEqual")]
    public static extern bool OdTvLayerDef_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayerDef_getLayer")]
    public static extern IntPtr OdTvLayerDef_getLayer(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayerDef_getType")]
    public static extern int OdTvLayerDef_getType(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayerDef_setDefault")]
    public static extern void OdTvLayerDef_setDefault(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayerDef_setLayer")]
    public static extern void OdTvLayerDef_setLayer(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_SWIGUpcast")]
    public static extern IntPtr OdTvLayer_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getColor__SWIG_0")]
    public static extern IntPtr OdTvLayer_getColor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getColor__SWIG_1")]
    public static extern IntPtr OdTvLayer_getColor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getDescription__SWIG_0")]
    public static extern string OdTvLayer_getDescription__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getDescription__SWIG_1")]
    public static extern string OdTvLayer_getDescription__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getIsByBlock__SWIG_0")]
    public static extern bool OdTvLayer_getIsByBlock__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getIsByBlock__SWIG_1")]
    public static extern bool OdTvLayer_getIsByBlock__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getLineWeight__SWIG_0")]
    public static extern IntPtr OdTvLayer_getLineWeight__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getLineWeight__SWIG_1")]
    public static extern IntPtr OdTvLayer_getLineWeight__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getLinetype__SWIG_0")]
    public static extern IntPtr OdTvLayer_getLinetype__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getLinetype__SWIG_1")]
    public static extern IntPtr OdTvLayer_getLinetype__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getMaterial__SWIG_0")]
    public static extern IntPtr OdTvLayer_getMaterial__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getMaterial__SWIG_1")]
    public static extern IntPtr OdTvLayer_getMaterial__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getName__SWIG_0")]
    public static extern string OdTvLayer_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getName__SWIG_1")]
    public static extern string OdTvLayer_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getTransparency__SWIG_0")]
    public static extern IntPtr OdTvLayer_getTransparency__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getTransparency__SWIG_1")]
    public static extern IntPtr OdTvLayer_getTransparency__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getVisible__SWIG_0")]
    public static extern bool OdTvLayer_getVisible__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_getVisible__SWIG_1")]
    public static extern bool OdTvLayer_getVisible__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_setColor")]
    public static extern int OdTvLayer_setColor(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_setDescription")]
    public static extern int OdTvLayer_setDescription(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_setIsByBlock")]
    public static extern int OdTvLayer_setIsByBlock(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_setLineWeight")]
    public static extern int OdTvLayer_setLineWeight(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_setLinetype")]
    public static extern int OdTvLayer_setLinetype(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_setMaterial")]
    public static extern int OdTvLayer_setMaterial(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_setName")]
    public static extern int OdTvLayer_setName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_setTransparency")]
    public static extern int OdTvLayer_setTransparency(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLayer_setVisible")]
    public static extern int OdTvLayer_setVisible(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLightAttenuation_getAttenuationType")]
    public static extern int OdTvLightAttenuation_getAttenuationType(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLightAttenuation_getEndLimit")]
    public static extern double OdTvLightAttenuation_getEndLimit(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLightAttenuation_getStartLimit")]
    public static extern double OdTvLightAttenuation_getStartLimit(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLightAttenuation_getUseLimits")]
    public static extern bool OdTvLightAttenuation_getUseLimits(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLightAttenuation_setAttenuationType")]
    public static extern void OdTvLightAttenuation_setAttenuationType(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLightAttenuation_setLimits")]
    public static extern void OdTvLightAttenuation_setLimits(HandleRef jarg1, double jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvLightAttenuation_setUseLimits")]
    public static extern void OdTvLightAttenuation_setUseLimits(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_SWIGUpcast")]
    public static extern IntPtr OdTvLight_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getFalloffAngle__SWIG_0")]
    public static extern double OdTvLight_getFalloffAngle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getFalloffAngle__SWIG_1")]
    public static extern double OdTvLight_getFalloffAngle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getGlyphDisplay__SWIG_0")]
    public static extern int OdTvLight_getGlyphDisplay__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getGlyphDisplay__SWIG_1")]
    public static extern int OdTvLight_getGlyphDisplay__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getHotspotAngle__SWIG_0")]
    public static extern double OdTvLight_getHotspotAngle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getHotspotAngle__SWIG_1")]
    public static extern double OdTvLight_getHotspotAngle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getIntensity__SWIG_0")]
    public static extern double OdTvLight_getIntensity__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getIntensity__SWIG_1")]
    public static extern double OdTvLight_getIntensity__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getLightAttenuation__SWIG_0")]
    public static extern IntPtr OdTvLight_getLightAttenuation__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getLightAttenuation__SWIG_1")]
    public static extern IntPtr OdTvLight_getLightAttenuation__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getLightColor__SWIG_0")]
    public static extern IntPtr OdTvLight_getLightColor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getLightColor__SWIG_1")]
    public static extern IntPtr OdTvLight_getLightColor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getLightDirection__SWIG_0")]
    public static extern IntPtr OdTvLight_getLightDirection__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getLightDirection__SWIG_1")]
    public static extern IntPtr OdTvLight_getLightDirection__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getLightType__SWIG_0")]
    public static extern int OdTvLight_getLightType__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getLightType__SWIG_1")]
    public static extern int OdTvLight_getLightType__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getName__SWIG_0")]
    public static extern string OdTvLight_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getName__SWIG_1")]
    public static extern string OdTvLight_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getPosition__SWIG_0")]
    public static extern IntPtr OdTvLight_getPosition__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getPosition__SWIG_1")]
    public static extern IntPtr OdTvLight_getPosition__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getTargetLocation__SWIG_0")]
    public static extern IntPtr OdTvLight_getTargetLocation__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_getTargetLocation__SWIG_1")]
    public static extern IntPtr OdTvLight_getTargetLocation__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_isOn__SWIG_0")]
    public static extern bool OdTvLight_isOn__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_isOn__SWIG_1")]
    public static extern bool OdTvLight_isOn__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_setGlyphDisplay")]
    public static extern int OdTvLight_setGlyphDisplay(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_setHotspotAndFalloff")]
    public static extern int OdTvLight_setHotspotAndFalloff(HandleRef jarg1, double jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_setIntensity")]
    public static extern int OdTvLight_setIntensity(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_setLightAttenuation")]
    public static extern int OdTvLight_setLightAttenuation(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_setLightColor")]
    public static extern int OdTvLight_setLightColor(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_setLightDirection")]
    public static extern int OdTvLight_setLightDirection(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_setLightType")]
    public static extern int OdTvLight_setLightType(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_setName")]
    public static extern int OdTvLight_setName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_setOn")]
    public static extern int OdTvLight_setOn(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_setPosition")]
    public static extern int OdTvLight_setPosition(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLight_setTargetLocation")]
    public static extern int OdTvLight_setTargetLocation(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLimitManager_checkMemoryUsage__SWIG_0")]
    public static extern int OdTvLimitManager_checkMemoryUsage__SWIG_0(HandleRef jarg1, byte jarg2, ulong jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvLimitManager_checkMemoryUsage__SWIG_1")]
    public static extern int OdTvLimitManager_checkMemoryUsage__SWIG_1(HandleRef jarg1, byte jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLimitManager_supportedLimits")]
    public static extern byte OdTvLimitManager_supportedLimits(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLineWeightDef_Assign")]
    public static extern IntPtr OdTvLineWeightDef_Assign(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLineWeightDef_IsEqual")]
    public static extern bool OdTvLineWeightDef_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLineWeightDef_IsNotEqual")]
    public static extern bool OdTvLineWeightDef_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLineWeightDef_getInheritedLineWeight__SWIG_0")]
    public static extern int OdTvLineWeightDef_getInheritedLineWeight__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLineWeightDef_getInheritedLineWeight__SWIG_1")]
    public static extern int OdTvLineWeightDef_getInheritedLineWeight__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLineWeightDef_getType")]
    public static extern int OdTvLineWeightDef_getType(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLineWeightDef_getValue__SWIG_0")]
    public static extern byte OdTvLineWeightDef_getValue__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLineWeightDef_getValue__SWIG_1")]
    public static extern byte OdTvLineWeightDef_getValue__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLineWeightDef_setDefault")]
    public static extern void OdTvLineWeightDef_setDefault(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLineWeightDef_setInherited")]
    public static extern void OdTvLineWeightDef_setInherited(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLineWeightDef_setValue")]
    public static extern void OdTvLineWeightDef_setValue(HandleRef jarg1, byte jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDashElement_SWIGUpcast")]
    public static extern IntPtr OdTvLinetypeDashElement_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDashElement_createObject__SWIG_0")]
    public static extern IntPtr OdTvLinetypeDashElement_createObject__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDashElement_createObject__SWIG_1")]
    public static extern IntPtr OdTvLinetypeDashElement_createObject__SWIG_1(double jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDashElement_getSize")]
    public static extern double OdTvLinetypeDashElement_getSize(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDashElement_setSize")]
    public static extern void OdTvLinetypeDashElement_setSize(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDef_Assign")]
    public static extern IntPtr OdTvLinetypeDef_Assign(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDef_IsEqual")]
    public static extern bool OdTvLinetypeDef_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDef_IsNotEqual")]
    public static extern bool OdTvLinetypeDef_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDef_getInheritedLinetype__SWIG_0")]
    public static extern int OdTvLinetypeDef_getInheritedLinetype__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDef_getInheritedLinetype__SWIG_1")]
    public static extern int OdTvLinetypeDef_getInheritedLinetype__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDef_getLinetype")]
    public static extern IntPtr OdTvLinetypeDef_getLinetype(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDef_getPredefinedLinetype__SWIG_0")]
    public static extern int OdTvLinetypeDef_getPredefinedLinetype__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDef_getPredefinedLinetype__SWIG_1")]
    public static extern int OdTvLinetypeDef_getPredefinedLinetype__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDef_getType")]
    public static extern int OdTvLinetypeDef_getType(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDef_setDefault")]
    public static extern void OdTvLinetypeDef_setDefault(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDef_setInheritedLinetype")]
    public static extern void OdTvLinetypeDef_setInheritedLinetype(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDef_setLinetype")]
    public static extern void OdTvLinetypeDef_setLinetype(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeDef_setPredefinedLinetype")]
    public static extern void OdTvLinetypeDef_setPredefinedLinetype(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_SWIGUpcast")]
    public static extern IntPtr OdTvLinetypeShapeElement_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_createObject")]
    public static extern IntPtr OdTvLinetypeShapeElement_createObject();

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_getOffset")]
    public static extern IntPtr OdTvLinetypeShapeElement_getOffset(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_getRotation")]
    public static extern double OdTvLinetypeShapeElement_getRotation(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_getScale")]
    public static extern double OdTvLinetypeShapeElement_getScale(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_getSize")]
    public static extern double OdTvLinetypeShapeElement_getSize(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_getSourceNumber")]
    public static extern ushort OdTvLinetypeShapeElement_getSourceNumber(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_getStyle")]
    public static extern IntPtr OdTvLinetypeShapeElement_getStyle(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_getUcsOriented")]
    public static extern bool OdTvLinetypeShapeElement_getUcsOriented(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_getUpright")]
    public static extern bool OdTvLinetypeShapeElement_getUpright(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_setOffset")]
    public static extern void OdTvLinetypeShapeElement_setOffset(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_setRotation")]
    public static extern void OdTvLinetypeShapeElement_setRotation(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_setScale")]
    public static extern void OdTvLinetypeShapeElement_setScale(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_setSize")]
    public static extern void OdTvLinetypeShapeElement_setSize(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_setSourceNumber")]
    public static extern void OdTvLinetypeShapeElement_setSourceNumber(HandleRef jarg1, ushort jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_setStyle")]
    public static extern void OdTvLinetypeShapeElement_setStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_setUcsOriented")]
    public static extern void OdTvLinetypeShapeElement_setUcsOriented(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeShapeElement_setUpright")]
    public static extern void OdTvLinetypeShapeElement_setUpright(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeSpaceElement_SWIGUpcast")]
    public static extern IntPtr OdTvLinetypeSpaceElement_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeSpaceElement_createObject__SWIG_0")]
    public static extern IntPtr OdTvLinetypeSpaceElement_createObject__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeSpaceElement_createObject__SWIG_1")]
    public static extern IntPtr OdTvLinetypeSpaceElement_createObject__SWIG_1(double jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeSpaceElement_getSize")]
    public static extern double OdTvLinetypeSpaceElement_getSize(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeSpaceElement_setSize")]
    public static extern void OdTvLinetypeSpaceElement_setSize(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_SWIGUpcast")]
    public static extern IntPtr OdTvLinetypeTextElement_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_createObject")]
    public static extern IntPtr OdTvLinetypeTextElement_createObject();

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_getOffset")]
    public static extern IntPtr OdTvLinetypeTextElement_getOffset(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_getRotation")]
    public static extern double OdTvLinetypeTextElement_getRotation(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_getScale")]
    public static extern double OdTvLinetypeTextElement_getScale(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_getSize")]
    public static extern double OdTvLinetypeTextElement_getSize(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_getStyle")]
    public static extern IntPtr OdTvLinetypeTextElement_getStyle(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_getText")]
    public static extern string OdTvLinetypeTextElement_getText(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_getUcsOriented")]
    public static extern bool OdTvLinetypeTextElement_getUcsOriented(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_getUpright")]
    public static extern bool OdTvLinetypeTextElement_getUpright(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_setOffset")]
    public static extern void OdTvLinetypeTextElement_setOffset(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_setRotation")]
    public static extern void OdTvLinetypeTextElement_setRotation(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_setScale")]
    public static extern void OdTvLinetypeTextElement_setScale(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_setSize")]
    public static extern void OdTvLinetypeTextElement_setSize(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_setStyle")]
    public static extern void OdTvLinetypeTextElement_setStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_setText")]
    public static extern void OdTvLinetypeTextElement_setText(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_setUcsOriented")]
    public static extern void OdTvLinetypeTextElement_setUcsOriented(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypeTextElement_setUpright")]
    public static extern void OdTvLinetypeTextElement_setUpright(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetype_SWIGUpcast")]
    public static extern IntPtr OdTvLinetype_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetype_getDescription__SWIG_0")]
    public static extern string OdTvLinetype_getDescription__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetype_getDescription__SWIG_1")]
    public static extern string OdTvLinetype_getDescription__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetype_getElements")]
    public static extern int OdTvLinetype_getElements(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetype_getName__SWIG_0")]
    public static extern string OdTvLinetype_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetype_getName__SWIG_1")]
    public static extern string OdTvLinetype_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetype_getScaledToFit__SWIG_0")]
    public static extern bool OdTvLinetype_getScaledToFit__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetype_getScaledToFit__SWIG_1")]
    public static extern bool OdTvLinetype_getScaledToFit__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetype_setDescription")]
    public static extern int OdTvLinetype_setDescription(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetype_setElements__SWIG_0")]
    public static extern int OdTvLinetype_setElements__SWIG_0(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetype_setElements__SWIG_1")]
    public static extern int OdTvLinetype_setElements__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetype_setName")]
    public static extern int OdTvLinetype_setName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetype_setScaledToFit")]
    public static extern int OdTvLinetype_setScaledToFit(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypesIterator_SWIGUpcast")]
    public static extern IntPtr OdTvLinetypesIterator_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypesIterator_getLinetype__SWIG_0")]
    public static extern IntPtr OdTvLinetypesIterator_getLinetype__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypesIterator_getLinetype__SWIG_1")]
    public static extern IntPtr OdTvLinetypesIterator_getLinetype__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinetypesIterator_seek")]
    public static extern int OdTvLinetypesIterator_seek(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinkId_IsEqual")]
    public static extern bool OdTvLinkId_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinkId_IsNotEqual")]
    public static extern bool OdTvLinkId_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinkId_isNull")]
    public static extern bool OdTvLinkId_isNull(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinkId_isValid")]
    public static extern bool OdTvLinkId_isValid(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvLinkId_setNull")]
    public static extern void OdTvLinkId_setNull(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialColor_IsEqual")]
    public static extern bool OdTvMaterialColor_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialColor_IsNotEqual")]
    public static extern bool OdTvMaterialColor_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialColor_getColor__SWIG_0")]
    public static extern IntPtr OdTvMaterialColor_getColor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialColor_getColor__SWIG_1")]
    public static extern IntPtr OdTvMaterialColor_getColor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialColor_getFactor__SWIG_0")]
    public static extern double OdTvMaterialColor_getFactor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialColor_getFactor__SWIG_1")]
    public static extern double OdTvMaterialColor_getFactor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialColor_getMethod__SWIG_0")]
    public static extern int OdTvMaterialColor_getMethod__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialColor_getMethod__SWIG_1")]
    public static extern int OdTvMaterialColor_getMethod__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialColor_setColor")]
    public static extern int OdTvMaterialColor_setColor(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialColor_setFactor")]
    public static extern int OdTvMaterialColor_setFactor(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialColor_setMethod")]
    public static extern int OdTvMaterialColor_setMethod(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialMap_getBlendFactor")]
    public static extern double OdTvMaterialMap_getBlendFactor(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialMap_getMapper")]
    public static extern IntPtr OdTvMaterialMap_getMapper(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialMap_getSourceFileName")]
    public static extern string OdTvMaterialMap_getSourceFileName(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialMap_getSourceRasterImage")]
    public static extern IntPtr OdTvMaterialMap_getSourceRasterImage(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialMap_getSourceType__SWIG_0")]
    public static extern int OdTvMaterialMap_getSourceType__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialMap_getSourceType__SWIG_1")]
    public static extern int OdTvMaterialMap_getSourceType__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialMap_setBlendFactor")]
    public static extern int OdTvMaterialMap_setBlendFactor(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialMap_setMapper")]
    public static extern int OdTvMaterialMap_setMapper(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialMap_setSourceFileName")]
    public static extern int OdTvMaterialMap_setSourceFileName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialMap_setSourceRasterImage")]
    public static extern int OdTvMaterialMap_setSourceRasterImage(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_SWIGUpcast")]
    public static extern IntPtr OdTvMaterial_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getAmbient__SWIG_0")]
    public static extern IntPtr OdTvMaterial_getAmbient__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getAmbient__SWIG_1")]
    public static extern IntPtr OdTvMaterial_getAmbient__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getBump")]
    public static extern int OdTvMaterial_getBump(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getDescription__SWIG_0")]
    public static extern string OdTvMaterial_getDescription__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getDescription__SWIG_1")]
    public static extern string OdTvMaterial_getDescription__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getDiffuse")]
    public static extern int OdTvMaterial_getDiffuse(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getEmission__SWIG_0")]
    public static extern IntPtr OdTvMaterial_getEmission__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getEmission__SWIG_1")]
    public static extern IntPtr OdTvMaterial_getEmission__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getName__SWIG_0")]
    public static extern string OdTvMaterial_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getName__SWIG_1")]
    public static extern string OdTvMaterial_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getOpacity")]
    public static extern int OdTvMaterial_getOpacity(HandleRef jarg1, out double jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getSecondaryAmbient__SWIG_0")]
    public static extern IntPtr OdTvMaterial_getSecondaryAmbient__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getSecondaryAmbient__SWIG_1")]
    public static extern IntPtr OdTvMaterial_getSecondaryAmbient__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getSecondaryDiffuse__SWIG_0")]
    public static extern IntPtr OdTvMaterial_getSecondaryDiffuse__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getSecondaryDiffuse__SWIG_1")]
    public static extern IntPtr OdTvMaterial_getSecondaryDiffuse__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getSecondaryOpacity__SWIG_0")]
    public static extern double OdTvMaterial_getSecondaryOpacity__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getSecondaryOpacity__SWIG_1")]
    public static extern double OdTvMaterial_getSecondaryOpacity__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getSecondarySpecular__SWIG_0")]
    public static extern IntPtr OdTvMaterial_getSecondarySpecular__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getSecondarySpecular__SWIG_1")]
    public static extern IntPtr OdTvMaterial_getSecondarySpecular__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getSpecular")]
    public static extern int OdTvMaterial_getSpecular(HandleRef jarg1, HandleRef jarg2, out double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getSpecularGloss__SWIG_0")]
    public static extern double OdTvMaterial_getSpecularGloss__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getSpecularGloss__SWIG_1")]
    public static extern double OdTvMaterial_getSpecularGloss__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getSupportNonTextureMode__SWIG_0")]
    public static extern bool OdTvMaterial_getSupportNonTextureMode__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_getSupportNonTextureMode__SWIG_1")]
    public static extern bool OdTvMaterial_getSupportNonTextureMode__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setAmbient")]
    public static extern int OdTvMaterial_setAmbient(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setBump")]
    public static extern int OdTvMaterial_setBump(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setDescription")]
    public static extern int OdTvMaterial_setDescription(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setDiffuse")]
    public static extern int OdTvMaterial_setDiffuse(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setEmission")]
    public static extern int OdTvMaterial_setEmission(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setName")]
    public static extern int OdTvMaterial_setName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setOpacity__SWIG_0")]
    public static extern int OdTvMaterial_setOpacity__SWIG_0(HandleRef jarg1, double jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setOpacity__SWIG_1")]
    public static extern int OdTvMaterial_setOpacity__SWIG_1(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setSecondaryAmbient")]
    public static extern int OdTvMaterial_setSecondaryAmbient(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setSecondaryDiffuse")]
    public static extern int OdTvMaterial_setSecondaryDiffuse(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setSecondaryOpacity")]
    public static extern int OdTvMaterial_setSecondaryOpacity(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setSecondarySpecular")]
    public static extern int OdTvMaterial_setSecondarySpecular(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setSpecular")]
    public static extern int OdTvMaterial_setSpecular(HandleRef jarg1, HandleRef jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setSpecularGloss")]
    public static extern int OdTvMaterial_setSpecularGloss(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterial_setSupportNonTextureMode")]
    public static extern int OdTvMaterial_setSupportNonTextureMode(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialsIterator_SWIGUpcast")]
    public static extern IntPtr OdTvMaterialsIterator_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialsIterator_getMaterial__SWIG_0")]
    public static extern IntPtr OdTvMaterialsIterator_getMaterial__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialsIterator_getMaterial__SWIG_1")]
    public static extern IntPtr OdTvMaterialsIterator_getMaterial__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMaterialsIterator_seek")]
    public static extern int OdTvMaterialsIterator_seek(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_SWIGUpcast")]
    public static extern IntPtr OdTvMeshData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_editVerticesViaList__SWIG_0")]
    public static extern int OdTvMeshData_editVerticesViaList__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_editVerticesViaList__SWIG_1")]
    public static extern int OdTvMeshData_editVerticesViaList__SWIG_1(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_editVerticesViaRange__SWIG_0")]
    public static extern int OdTvMeshData_editVerticesViaRange__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, HandleRef jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_editVerticesViaRange__SWIG_1")]
    public static extern int OdTvMeshData_editVerticesViaRange__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, uint jarg4, uint jarg5, IntPtr jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getColumnsCount__SWIG_0")]
    public static extern uint OdTvMeshData_getColumnsCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getColumnsCount__SWIG_1")]
    public static extern uint OdTvMeshData_getColumnsCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeColor__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getEdgeColor__SWIG_0(HandleRef jarg1, uint jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeColor__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getEdgeColor__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeColorsViaList")]
    public static extern int OdTvMeshData_getEdgeColorsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeColorsViaRange")]
    public static extern int OdTvMeshData_getEdgeColorsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeLayer__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getEdgeLayer__SWIG_0(HandleRef jarg1, uint jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeLayer__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getEdgeLayer__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeLayersViaList")]
    public static extern int OdTvMeshData_getEdgeLayersViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeLayersViaRange")]
    public static extern int OdTvMeshData_getEdgeLayersViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeLinetype__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getEdgeLinetype__SWIG_0(HandleRef jarg1, uint jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeLinetype__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getEdgeLinetype__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeLinetypesViaList")]
    public static extern int OdTvMeshData_getEdgeLinetypesViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeLinetypesViaRange")]
    public static extern int OdTvMeshData_getEdgeLinetypesViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeVisibilitiesViaList")]
    public static extern int OdTvMeshData_getEdgeVisibilitiesViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeVisibilitiesViaRange")]
    public static extern int OdTvMeshData_getEdgeVisibilitiesViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeVisibility__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getEdgeVisibility__SWIG_0(HandleRef jarg1, uint jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgeVisibility__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getEdgeVisibility__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgesCount__SWIG_0")]
    public static extern uint OdTvMeshData_getEdgesCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgesCount__SWIG_1")]
    public static extern uint OdTvMeshData_getEdgesCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgesSelectable__SWIG_0")]
    public static extern bool OdTvMeshData_getEdgesSelectable__SWIG_0(HandleRef jarg1, bool jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgesSelectable__SWIG_1")]
    public static extern bool OdTvMeshData_getEdgesSelectable__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getEdgesSelectable__SWIG_2")]
    public static extern bool OdTvMeshData_getEdgesSelectable__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceColor__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getFaceColor__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceColor__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getFaceColor__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceColorsViaList")]
    public static extern int OdTvMeshData_getFaceColorsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceColorsViaRange")]
    public static extern int OdTvMeshData_getFaceColorsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceLayer__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getFaceLayer__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceLayer__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getFaceLayer__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceLayersViaList")]
    public static extern int OdTvMeshData_getFaceLayersViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceLayersViaRange")]
    public static extern int OdTvMeshData_getFaceLayersViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceMapper__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getFaceMapper__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceMapper__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getFaceMapper__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceMappersViaList")]
    public static extern int OdTvMeshData_getFaceMappersViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceMappersViaRange")]
    public static extern int OdTvMeshData_getFaceMappersViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceMaterial__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getFaceMaterial__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceMaterial__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getFaceMaterial__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceMaterialsViaList")]
    public static extern int OdTvMeshData_getFaceMaterialsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceMaterialsViaRange")]
    public static extern int OdTvMeshData_getFaceMaterialsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceNormal__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getFaceNormal__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceNormal__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getFaceNormal__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceNormalsViaList")]
    public static extern int OdTvMeshData_getFaceNormalsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceNormalsViaRange")]
    public static extern int OdTvMeshData_getFaceNormalsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceTransparencyViaList")]
    public static extern int OdTvMeshData_getFaceTransparencyViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceTransparencyViaRange")]
    public static extern int OdTvMeshData_getFaceTransparencyViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceTransparency__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getFaceTransparency__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceTransparency__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getFaceTransparency__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceVisibilitiesViaList")]
    public static extern int OdTvMeshData_getFaceVisibilitiesViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceVisibilitiesViaRange")]
    public static extern int OdTvMeshData_getFaceVisibilitiesViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceVisibility__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getFaceVisibility__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFaceVisibility__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getFaceVisibility__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFacesCount__SWIG_0")]
    public static extern uint OdTvMeshData_getFacesCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFacesCount__SWIG_1")]
    public static extern uint OdTvMeshData_getFacesCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFacesSelectable__SWIG_0")]
    public static extern bool OdTvMeshData_getFacesSelectable__SWIG_0(HandleRef jarg1, bool jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFacesSelectable__SWIG_1")]
    public static extern bool OdTvMeshData_getFacesSelectable__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getFacesSelectable__SWIG_2")]
    public static extern bool OdTvMeshData_getFacesSelectable__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getOverrideVerticesColor__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getOverrideVerticesColor__SWIG_0(HandleRef jarg1, out bool jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getOverrideVerticesColor__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getOverrideVerticesColor__SWIG_1(HandleRef jarg1, out bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getParam")]
    public static extern int OdTvMeshData_getParam(HandleRef jarg1, out uint jarg2, out uint jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getRowsCount__SWIG_0")]
    public static extern uint OdTvMeshData_getRowsCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getRowsCount__SWIG_1")]
    public static extern uint OdTvMeshData_getRowsCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getShowOnlyVertices__SWIG_0")]
    public static extern bool OdTvMeshData_getShowOnlyVertices__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getShowOnlyVertices__SWIG_1")]
    public static extern bool OdTvMeshData_getShowOnlyVertices__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getShowVertices__SWIG_0")]
    public static extern bool OdTvMeshData_getShowVertices__SWIG_0(HandleRef jarg1, out int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getShowVertices__SWIG_1")]
    public static extern bool OdTvMeshData_getShowVertices__SWIG_1(HandleRef jarg1, out int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexColor__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getVertexColor__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexColor__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getVertexColor__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexColorsViaList")]
    public static extern int OdTvMeshData_getVertexColorsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexColorsViaRange")]
    public static extern int OdTvMeshData_getVertexColorsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexMappingCoord__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getVertexMappingCoord__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexMappingCoord__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getVertexMappingCoord__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexMappingCoordsViaList")]
    public static extern int OdTvMeshData_getVertexMappingCoordsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexMappingCoordsViaRange")]
    public static extern int OdTvMeshData_getVertexMappingCoordsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexNormal__SWIG_0")]
    public static extern IntPtr OdTvMeshData_getVertexNormal__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexNormal__SWIG_1")]
    public static extern IntPtr OdTvMeshData_getVertexNormal__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexNormalsViaList")]
    public static extern int OdTvMeshData_getVertexNormalsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexNormalsViaRange")]
    public static extern int OdTvMeshData_getVertexNormalsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexOrientation__SWIG_0")]
    public static extern int OdTvMeshData_getVertexOrientation__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVertexOrientation__SWIG_1")]
    public static extern int OdTvMeshData_getVertexOrientation__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVerticesCount__SWIG_0")]
    public static extern uint OdTvMeshData_getVerticesCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_getVerticesCount__SWIG_1")]
    public static extern uint OdTvMeshData_getVerticesCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeColorsViaList__SWIG_0")]
    public static extern int OdTvMeshData_setEdgeColorsViaList__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeColorsViaList__SWIG_1")]
    public static extern int OdTvMeshData_setEdgeColorsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeColorsViaList__SWIG_3")]
    public static extern int OdTvMeshData_setEdgeColorsViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeColorsViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setEdgeColorsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeColorsViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setEdgeColorsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeLayersViaList__SWIG_0")]
    public static extern int OdTvMeshData_setEdgeLayersViaList__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeLayersViaList__SWIG_1")]
    public static extern int OdTvMeshData_setEdgeLayersViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeLayersViaList__SWIG_3")]
    public static extern int OdTvMeshData_setEdgeLayersViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeLayersViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setEdgeLayersViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeLayersViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setEdgeLayersViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeLinetypesViaList__SWIG_0")]
    public static extern int OdTvMeshData_setEdgeLinetypesViaList__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeLinetypesViaList__SWIG_1")]
    public static extern int OdTvMeshData_setEdgeLinetypesViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeLinetypesViaList__SWIG_3")]
    public static extern int OdTvMeshData_setEdgeLinetypesViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeLinetypesViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setEdgeLinetypesViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeLinetypesViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setEdgeLinetypesViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeVisibilitiesViaList__SWIG_0")]
    public static extern int OdTvMeshData_setEdgeVisibilitiesViaList__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeVisibilitiesViaList__SWIG_1")]
    public static extern int OdTvMeshData_setEdgeVisibilitiesViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeVisibilitiesViaList__SWIG_3")]
    public static extern int OdTvMeshData_setEdgeVisibilitiesViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeVisibilitiesViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setEdgeVisibilitiesViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgeVisibilitiesViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setEdgeVisibilitiesViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setEdgesSelectable")]
    public static extern int OdTvMeshData_setEdgesSelectable(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceColorsViaList__SWIG_0")]
    public static extern int OdTvMeshData_setFaceColorsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceColorsViaList__SWIG_1")]
    public static extern int OdTvMeshData_setFaceColorsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceColorsViaList__SWIG_3")]
    public static extern int OdTvMeshData_setFaceColorsViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceColorsViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setFaceColorsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceColorsViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setFaceColorsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceLayersViaList__SWIG_0")]
    public static extern int OdTvMeshData_setFaceLayersViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceLayersViaList__SWIG_1")]
    public static extern int OdTvMeshData_setFaceLayersViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceLayersViaList__SWIG_3")]
    public static extern int OdTvMeshData_setFaceLayersViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceLayersViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setFaceLayersViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceLayersViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setFaceLayersViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceMapper")]
    public static extern int OdTvMeshData_setFaceMapper(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceMappersViaList__SWIG_0")]
    public static extern int OdTvMeshData_setFaceMappersViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceMappersViaList__SWIG_1")]
    public static extern int OdTvMeshData_setFaceMappersViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceMappersViaList__SWIG_3")]
    public static extern int OdTvMeshData_setFaceMappersViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceMappersViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setFaceMappersViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceMappersViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setFaceMappersViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceMaterialsViaList__SWIG_0")]
    public static extern int OdTvMeshData_setFaceMaterialsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceMaterialsViaList__SWIG_1")]
    public static extern int OdTvMeshData_setFaceMaterialsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceMaterialsViaList__SWIG_3")]
    public static extern int OdTvMeshData_setFaceMaterialsViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceMaterialsViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setFaceMaterialsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceMaterialsViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setFaceMaterialsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceNormalsViaList__SWIG_0")]
    public static extern int OdTvMeshData_setFaceNormalsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceNormalsViaList__SWIG_1")]
    public static extern int OdTvMeshData_setFaceNormalsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceNormalsViaList__SWIG_3")]
    public static extern int OdTvMeshData_setFaceNormalsViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceNormalsViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setFaceNormalsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceNormalsViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setFaceNormalsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceTransparencyViaList__SWIG_0")]
    public static extern int OdTvMeshData_setFaceTransparencyViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceTransparencyViaList__SWIG_1")]
    public static extern int OdTvMeshData_setFaceTransparencyViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceTransparencyViaList__SWIG_3")]
    public static extern int OdTvMeshData_setFaceTransparencyViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceTransparencyViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setFaceTransparencyViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceTransparencyViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setFaceTransparencyViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceVisibilitiesViaList__SWIG_0")]
    public static extern int OdTvMeshData_setFaceVisibilitiesViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceVisibilitiesViaList__SWIG_1")]
    public static extern int OdTvMeshData_setFaceVisibilitiesViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceVisibilitiesViaList__SWIG_3")]
    public static extern int OdTvMeshData_setFaceVisibilitiesViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceVisibilitiesViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setFaceVisibilitiesViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFaceVisibilitiesViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setFaceVisibilitiesViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setFacesSelectable")]
    public static extern int OdTvMeshData_setFacesSelectable(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setOverrideVerticesColor")]
    public static extern int OdTvMeshData_setOverrideVerticesColor(HandleRef jarg1, bool jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setParam__SWIG_0")]
    public static extern int OdTvMeshData_setParam__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setParam__SWIG_1")]
    public static extern int OdTvMeshData_setParam__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, IntPtr jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setShowOnlyVertices")]
    public static extern int OdTvMeshData_setShowOnlyVertices(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setShowVertices__SWIG_0")]
    public static extern int OdTvMeshData_setShowVertices__SWIG_0(HandleRef jarg1, bool jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setShowVertices__SWIG_1")]
    public static extern int OdTvMeshData_setShowVertices__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexColorsViaList__SWIG_0")]
    public static extern int OdTvMeshData_setVertexColorsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexColorsViaList__SWIG_1")]
    public static extern int OdTvMeshData_setVertexColorsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexColorsViaList__SWIG_3")]
    public static extern int OdTvMeshData_setVertexColorsViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexColorsViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setVertexColorsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexColorsViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setVertexColorsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexMappingCoordsViaList__SWIG_0")]
    public static extern int OdTvMeshData_setVertexMappingCoordsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexMappingCoordsViaList__SWIG_1")]
    public static extern int OdTvMeshData_setVertexMappingCoordsViaList__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexMappingCoordsViaList__SWIG_3")]
    public static extern int OdTvMeshData_setVertexMappingCoordsViaList__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexMappingCoordsViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setVertexMappingCoordsViaRange__SWIG_0(HandleRef jarg1, int jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexMappingCoordsViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setVertexMappingCoordsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexMappingCoordsViaRange__SWIG_2")]
    public static extern int OdTvMeshData_setVertexMappingCoordsViaRange__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexNormalsViaList__SWIG_0")]
    public static extern int OdTvMeshData_setVertexNormalsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexNormalsViaList__SWIG_1")]
    public static extern int OdTvMeshData_setVertexNormalsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexNormalsViaList__SWIG_3")]
    public static extern int OdTvMeshData_setVertexNormalsViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexNormalsViaRange__SWIG_0")]
    public static extern int OdTvMeshData_setVertexNormalsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexNormalsViaRange__SWIG_1")]
    public static extern int OdTvMeshData_setVertexNormalsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvMeshData_setVertexOrientation")]
    public static extern int OdTvMeshData_setVertexOrientation(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModelId_SWIGUpcast")]
    public static extern IntPtr OdTvModelId_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModelId_openObject__SWIG_0")]
    public static extern IntPtr OdTvModelId_openObject__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModelId_openObject__SWIG_1")]
    public static extern IntPtr OdTvModelId_openObject__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModelId_openObject__SWIG_2")]
    public static extern IntPtr OdTvModelId_openObject__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_SWIGUpcast")]
    public static extern IntPtr OdTvModel_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_addPartialViewIndex__SWIG_0")]
    public static extern int OdTvModel_addPartialViewIndex__SWIG_0(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_addPartialViewIndex__SWIG_1")]
    public static extern int OdTvModel_addPartialViewIndex__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendEntity__SWIG_0")]
    public static extern IntPtr OdTvModel_appendEntity__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendEntity__SWIG_1")]
    public static extern IntPtr OdTvModel_appendEntity__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendEntity__SWIG_2")]
    public static extern IntPtr OdTvModel_appendEntity__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendInsert__SWIG_0")]
    public static extern IntPtr OdTvModel_appendInsert__SWIG_0(HandleRef jarg1, HandleRef jarg2, string jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendInsert__SWIG_1")]
    public static extern IntPtr OdTvModel_appendInsert__SWIG_1(HandleRef jarg1, HandleRef jarg2, string jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendInsert__SWIG_2")]
    public static extern IntPtr OdTvModel_appendInsert__SWIG_2(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendLight__SWIG_0")]
    public static extern IntPtr OdTvModel_appendLight__SWIG_0(HandleRef jarg1, string jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendLight__SWIG_1")]
    public static extern IntPtr OdTvModel_appendLight__SWIG_1(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendLight__SWIG_2")]
    public static extern IntPtr OdTvModel_appendLight__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendViewDependentEntity__SWIG_0")]
    public static extern IntPtr OdTvModel_appendViewDependentEntity__SWIG_0(HandleRef jarg1, HandleRef jarg2, string jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendViewDependentEntity__SWIG_1")]
    public static extern IntPtr OdTvModel_appendViewDependentEntity__SWIG_1(HandleRef jarg1, HandleRef jarg2, string jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendViewDependentEntity__SWIG_2")]
    public static extern IntPtr OdTvModel_appendViewDependentEntity__SWIG_2(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendViewDependentInsert__SWIG_0")]
    public static extern IntPtr OdTvModel_appendViewDependentInsert__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, string jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendViewDependentInsert__SWIG_1")]
    public static extern IntPtr OdTvModel_appendViewDependentInsert__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, string jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_appendViewDependentInsert__SWIG_2")]
    public static extern IntPtr OdTvModel_appendViewDependentInsert__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_clearEntities")]
    public static extern int OdTvModel_clearEntities(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_extendPartialViewIndex")]
    public static extern int OdTvModel_extendPartialViewIndex(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_findEntity__SWIG_0")]
    public static extern IntPtr OdTvModel_findEntity__SWIG_0(HandleRef jarg1, ulong jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_findEntity__SWIG_1")]
    public static extern IntPtr OdTvModel_findEntity__SWIG_1(HandleRef jarg1, ulong jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getCDATreeStorage__SWIG_0")]
    public static extern IntPtr OdTvModel_getCDATreeStorage__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getCDATreeStorage__SWIG_1")]
    public static extern IntPtr OdTvModel_getCDATreeStorage__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getEntitiesIterator__SWIG_0")]
    public static extern IntPtr OdTvModel_getEntitiesIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getEntitiesIterator__SWIG_1")]
    public static extern IntPtr OdTvModel_getEntitiesIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getExtents__SWIG_0")]
    public static extern int OdTvModel_getExtents__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getExtents__SWIG_1")]
    public static extern int OdTvModel_getExtents__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getModelingMatrix__SWIG_0")]
    public static extern IntPtr OdTvModel_getModelingMatrix__SWIG_0(HandleRef jarg1, bool jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getModelingMatrix__SWIG_1")]
    public static extern IntPtr OdTvModel_getModelingMatrix__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getModelingMatrix__SWIG_2")]
    public static extern IntPtr OdTvModel_getModelingMatrix__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getName__SWIG_0")]
    public static extern string OdTvModel_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getName__SWIG_1")]
    public static extern string OdTvModel_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getNeedSaveInFile__SWIG_0")]
    public static extern bool OdTvModel_getNeedSaveInFile__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getNeedSaveInFile__SWIG_1")]
    public static extern bool OdTvModel_getNeedSaveInFile__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getSelectability__SWIG_0")]
    public static extern IntPtr OdTvModel_getSelectability__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getSelectability__SWIG_1")]
    public static extern IntPtr OdTvModel_getSelectability__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getStatistic__SWIG_0")]
    public static extern IntPtr OdTvModel_getStatistic__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_getStatistic__SWIG_1")]
    public static extern IntPtr OdTvModel_getStatistic__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_hasPartialViewIndex__SWIG_0")]
    public static extern bool OdTvModel_hasPartialViewIndex__SWIG_0(HandleRef jarg1, bool jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_hasPartialViewIndex__SWIG_1")]
    public static extern bool OdTvModel_hasPartialViewIndex__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_hasPartialViewIndex__SWIG_2")]
    public static extern bool OdTvModel_hasPartialViewIndex__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_hide__SWIG_0")]
    public static extern int OdTvModel_hide__SWIG_0(HandleRef jarg1, HandleRef jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_hide__SWIG_1")]
    public static extern int OdTvModel_hide__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_hide__SWIG_2")]
    public static extern int OdTvModel_hide__SWIG_2(HandleRef jarg1, HandleRef jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_hide__SWIG_3")]
    public static extern int OdTvModel_hide__SWIG_3(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_isolate__SWIG_0")]
    public static extern int OdTvModel_isolate__SWIG_0(HandleRef jarg1, HandleRef jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_isolate__SWIG_1")]
    public static extern int OdTvModel_isolate__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_isolate__SWIG_2")]
    public static extern int OdTvModel_isolate__SWIG_2(HandleRef jarg1, HandleRef jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_isolate__SWIG_3")]
    public static extern int OdTvModel_isolate__SWIG_3(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_removeEntity")]
    public static extern int OdTvModel_removeEntity(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_setCDATreeStorage")]
    public static extern int OdTvModel_setCDATreeStorage(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_setExtents")]
    public static extern int OdTvModel_setExtents(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_setInsertsContentsSelectable")]
    public static extern int OdTvModel_setInsertsContentsSelectable(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_setModelingMatrix__SWIG_0")]
    public static extern int OdTvModel_setModelingMatrix__SWIG_0(HandleRef jarg1, HandleRef jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_setModelingMatrix__SWIG_1")]
    public static extern int OdTvModel_setModelingMatrix__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_setName")]
    public static extern int OdTvModel_setName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_setSelectability")]
    public static extern int OdTvModel_setSelectability(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModel_unIsolate")]
    public static extern int OdTvModel_unIsolate(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModelsIterator_SWIGUpcast")]
    public static extern IntPtr OdTvModelsIterator_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModelsIterator_getModel__SWIG_0")]
    public static extern IntPtr OdTvModelsIterator_getModel__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvModelsIterator_getModel__SWIG_1")]
    public static extern IntPtr OdTvModelsIterator_getModel__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvModelsIterator_seek")]
    public static extern int OdTvModelsIterator_seek(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_SWIGUpcast")]
    public static extern IntPtr OdTvNurbsData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_editControlPoints__SWIG_0")]
    public static extern int OdTvNurbsData_editControlPoints__SWIG_0(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_editControlPoints__SWIG_1")]
    public static extern int OdTvNurbsData_editControlPoints__SWIG_1(HandleRef jarg1, uint jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_editKnots__SWIG_0")]
    public static extern int OdTvNurbsData_editKnots__SWIG_0(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_editKnots__SWIG_1")]
    public static extern int OdTvNurbsData_editKnots__SWIG_1(HandleRef jarg1, uint jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_editWeights__SWIG_0")]
    public static extern int OdTvNurbsData_editWeights__SWIG_0(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_editWeights__SWIG_1")]
    public static extern int OdTvNurbsData_editWeights__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, double[] jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_getControlPoints__SWIG_0")]
    public static extern IntPtr OdTvNurbsData_getControlPoints__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_getControlPoints__SWIG_1")]
    public static extern IntPtr OdTvNurbsData_getControlPoints__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_getDegree__SWIG_0")]
    public static extern uint OdTvNurbsData_getDegree__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_getDegree__SWIG_1")]
    public static extern uint OdTvNurbsData_getDegree__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_getKnots__SWIG_0")]
    public static extern IntPtr OdTvNurbsData_getKnots__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_getKnots__SWIG_1")]
    public static extern IntPtr OdTvNurbsData_getKnots__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_getStartEnd")]
    public static extern int OdTvNurbsData_getStartEnd(HandleRef jarg1, out double jarg2, out double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_getThickness__SWIG_0")]
    public static extern double OdTvNurbsData_getThickness__SWIG_0(HandleRef jarg1, out bool jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_getThickness__SWIG_1")]
    public static extern double OdTvNurbsData_getThickness__SWIG_1(HandleRef jarg1, out bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_getWeights__SWIG_0")]
    public static extern IntPtr OdTvNurbsData_getWeights__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_getWeights__SWIG_1")]
    public static extern IntPtr OdTvNurbsData_getWeights__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_setStartEnd")]
    public static extern int OdTvNurbsData_setStartEnd(HandleRef jarg1, double jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_setThickness__SWIG_0")]
    public static extern int OdTvNurbsData_setThickness__SWIG_0(HandleRef jarg1, double jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_setThickness__SWIG_1")]
    public static extern int OdTvNurbsData_setThickness__SWIG_1(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_set__SWIG_0")]
    public static extern int OdTvNurbsData_set__SWIG_0(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, double jarg6, double jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_set__SWIG_1")]
    public static extern int OdTvNurbsData_set__SWIG_1(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5, double jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_set__SWIG_2")]
    public static extern int OdTvNurbsData_set__SWIG_2(HandleRef jarg1, uint jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_set__SWIG_3")]
    public static extern int OdTvNurbsData_set__SWIG_3(HandleRef jarg1, uint jarg2, IntPtr jarg3, double[] jarg4, IntPtr jarg5, double jarg6, double jarg7);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_set__SWIG_4")]
    public static extern int OdTvNurbsData_set__SWIG_4(HandleRef jarg1, uint jarg2, IntPtr jarg3, double[] jarg4, IntPtr jarg5, double jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvNurbsData_set__SWIG_5")]
    public static extern int OdTvNurbsData_set__SWIG_5(HandleRef jarg1, uint jarg2, IntPtr jarg3, double[] jarg4, IntPtr jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvNwAppendParams_SWIGUpcast")]
    public static extern IntPtr OdTvNwAppendParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvNwImportParams_SWIGUpcast")]
    public static extern IntPtr OdTvNwImportParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvNwImportParams_getBackground")]
    public static extern uint OdTvNwImportParams_getBackground(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvNwImportParams_getDCRect")]
    public static extern IntPtr OdTvNwImportParams_getDCRect(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvNwImportParams_setBackground")]
    public static extern void OdTvNwImportParams_setBackground(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvNwImportParams_setDCRect")]
    public static extern void OdTvNwImportParams_setDCRect(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvObjAppendParams_SWIGUpcast")]
    public static extern IntPtr OdTvObjAppendParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_SWIGUpcast")]
    public static extern IntPtr OdTvPointCloudData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_editPointsViaList__SWIG_0")]
    public static extern int OdTvPointCloudData_editPointsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_editPointsViaList__SWIG_1")]
    public static extern int OdTvPointCloudData_editPointsViaList__SWIG_1(HandleRef jarg1, uint jarg2, ref uint jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_editPointsViaRange__SWIG_0")]
    public static extern int OdTvPointCloudData_editPointsViaRange__SWIG_0(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_editPointsViaRange__SWIG_1")]
    public static extern int OdTvPointCloudData_editPointsViaRange__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getParam__SWIG_0")]
    public static extern IntPtr OdTvPointCloudData_getParam__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getParam__SWIG_1")]
    public static extern IntPtr OdTvPointCloudData_getParam__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getPointColor__SWIG_0")]
    public static extern IntPtr OdTvPointCloudData_getPointColor__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getPointColor__SWIG_1")]
    public static extern IntPtr OdTvPointCloudData_getPointColor__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getPointColorsViaList")]
    public static extern int OdTvPointCloudData_getPointColorsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getPointColorsViaRange")]
    public static extern int OdTvPointCloudData_getPointColorsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getPointNormal__SWIG_0")]
    public static extern IntPtr OdTvPointCloudData_getPointNormal__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getPointNormal__SWIG_1")]
    public static extern IntPtr OdTvPointCloudData_getPointNormal__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getPointNormalsViaList")]
    public static extern int OdTvPointCloudData_getPointNormalsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getPointNormalsViaRange")]
    public static extern int OdTvPointCloudData_getPointNormalsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getPointSize__SWIG_0")]
    public static extern int OdTvPointCloudData_getPointSize__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getPointSize__SWIG_1")]
    public static extern int OdTvPointCloudData_getPointSize__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getPointsCount__SWIG_0")]
    public static extern int OdTvPointCloudData_getPointsCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_getPointsCount__SWIG_1")]
    public static extern int OdTvPointCloudData_getPointsCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_setParam__SWIG_0")]
    public static extern int OdTvPointCloudData_setParam__SWIG_0(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_setParam__SWIG_1")]
    public static extern int OdTvPointCloudData_setParam__SWIG_1(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_setPointColorsViaList__SWIG_0")]
    public static extern int OdTvPointCloudData_setPointColorsViaList__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_setPointColorsViaList__SWIG_1")]
    public static extern int OdTvPointCloudData_setPointColorsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_setPointColorsViaList__SWIG_3")]
    public static extern int OdTvPointCloudData_setPointColorsViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_setPointColorsViaRange__SWIG_0")]
    public static extern int OdTvPointCloudData_setPointColorsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_setPointColorsViaRange__SWIG_1")]
    public static extern int OdTvPointCloudData_setPointColorsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_setPointNormalsViaList__SWIG_0")]
    public static extern int OdTvPointCloudData_setPointNormalsViaList__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_setPointNormalsViaList__SWIG_1")]
    public static extern int OdTvPointCloudData_setPointNormalsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_setPointNormalsViaList__SWIG_3")]
    public static extern int OdTvPointCloudData_setPointNormalsViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_setPointNormalsViaRange__SWIG_0")]
    public static extern int OdTvPointCloudData_setPointNormalsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_setPointNormalsViaRange__SWIG_1")]
    public static extern int OdTvPointCloudData_setPointNormalsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointCloudData_setPointSize")]
    public static extern int OdTvPointCloudData_setPointSize(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointerUserData_SWIGUpcast")]
    public static extern IntPtr OdTvPointerUserData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointerUserData_getData")]
    public static extern IntPtr OdTvPointerUserData_getData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPointerUserData_setData")]
    public static extern void OdTvPointerUserData_setData(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_SWIGUpcast")]
    public static extern IntPtr OdTvPolygonData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_getFilled__SWIG_0")]
    public static extern bool OdTvPolygonData_getFilled__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_getFilled__SWIG_1")]
    public static extern bool OdTvPolygonData_getFilled__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_getPoints")]
    public static extern int OdTvPolygonData_getPoints(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_getPointsCount__SWIG_0")]
    public static extern int OdTvPolygonData_getPointsCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_getPointsCount__SWIG_1")]
    public static extern int OdTvPolygonData_getPointsCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_getSpecificFillingMode__SWIG_0")]
    public static extern byte OdTvPolygonData_getSpecificFillingMode__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_getSpecificFillingMode__SWIG_1")]
    public static extern byte OdTvPolygonData_getSpecificFillingMode__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_getUseInverseNormal__SWIG_0")]
    public static extern bool OdTvPolygonData_getUseInverseNormal__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_getUseInverseNormal__SWIG_1")]
    public static extern bool OdTvPolygonData_getUseInverseNormal__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_setFilled")]
    public static extern int OdTvPolygonData_setFilled(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_setPoints__SWIG_0")]
    public static extern int OdTvPolygonData_setPoints__SWIG_0(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_setPoints__SWIG_1")]
    public static extern int OdTvPolygonData_setPoints__SWIG_1(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_setSpecificFillingMode")]
    public static extern int OdTvPolygonData_setSpecificFillingMode(HandleRef jarg1, byte jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolygonData_setUseInverseNormal")]
    public static extern int OdTvPolygonData_setUseInverseNormal(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_SWIGUpcast")]
    public static extern IntPtr OdTvPolylineData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_getNormal__SWIG_0")]
    public static extern bool OdTvPolylineData_getNormal__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_getNormal__SWIG_1")]
    public static extern bool OdTvPolylineData_getNormal__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_getPoints")]
    public static extern int OdTvPolylineData_getPoints(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_getPointsCount__SWIG_0")]
    public static extern int OdTvPolylineData_getPointsCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_getPointsCount__SWIG_1")]
    public static extern int OdTvPolylineData_getPointsCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_getThickness__SWIG_0")]
    public static extern double OdTvPolylineData_getThickness__SWIG_0(HandleRef jarg1, out bool jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_getThickness__SWIG_1")]
    public static extern double OdTvPolylineData_getThickness__SWIG_1(HandleRef jarg1, out bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_setNormal")]
    public static extern int OdTvPolylineData_setNormal(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_setPoints__SWIG_0")]
    public static extern int OdTvPolylineData_setPoints__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_setPoints__SWIG_1")]
    public static extern int OdTvPolylineData_setPoints__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_setPoints__SWIG_2")]
    public static extern int OdTvPolylineData_setPoints__SWIG_2(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_setThickness__SWIG_0")]
    public static extern int OdTvPolylineData_setThickness__SWIG_0(HandleRef jarg1, double jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvPolylineData_setThickness__SWIG_1")]
    public static extern int OdTvPolylineData_setThickness__SWIG_1(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcAppendParams_SWIGUpcast")]
    public static extern IntPtr OdTvPrcAppendParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_SWIGUpcast")]
    public static extern IntPtr OdTvPrcImportParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_getBrepFacetRes")]
    public static extern double OdTvPrcImportParams_getBrepFacetRes(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_getClearEmptyObjects")]
    public static extern bool OdTvPrcImportParams_getClearEmptyObjects(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_getDCRect")]
    public static extern IntPtr OdTvPrcImportParams_getDCRect(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_getImportBrepAsBrep")]
    public static extern bool OdTvPrcImportParams_getImportBrepAsBrep(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_getObjectNaming")]
    public static extern bool OdTvPrcImportParams_getObjectNaming(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_getPalette")]
    public static extern IntPtr OdTvPrcImportParams_getPalette(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_getRearrangeObjects")]
    public static extern bool OdTvPrcImportParams_getRearrangeObjects(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_getStoreSourceObjects")]
    public static extern bool OdTvPrcImportParams_getStoreSourceObjects(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_setBrepFacetRes")]
    public static extern void OdTvPrcImportParams_setBrepFacetRes(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_setClearEmptyObjects")]
    public static extern void OdTvPrcImportParams_setClearEmptyObjects(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_setDCRect")]
    public static extern void OdTvPrcImportParams_setDCRect(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_setImportBrepAsBrep")]
    public static extern void OdTvPrcImportParams_setImportBrepAsBrep(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_setObjectNaming")]
    public static extern void OdTvPrcImportParams_setObjectNaming(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_setPalette")]
    public static extern void OdTvPrcImportParams_setPalette(HandleRef jarg1, uint[] jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_setRearrangeObjects")]
    public static extern void OdTvPrcImportParams_setRearrangeObjects(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvPrcImportParams_setStoreSourceObjects")]
    public static extern void OdTvPrcImportParams_setStoreSourceObjects(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRGBColorDef_Assign")]
    public static extern IntPtr OdTvRGBColorDef_Assign(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRGBColorDef_IsEqual")]
    public static extern bool OdTvRGBColorDef_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRGBColorDef_IsNotEqual")]
    public static extern bool OdTvRGBColorDef_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRGBColorDef_getColor")]
    public static extern int OdTvRGBColorDef_getColor(HandleRef jarg1, out byte jarg2, out byte jarg3, out byte jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvRGBColorDef_isDefault")]
    public static extern bool OdTvRGBColorDef_isDefault(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRGBColorDef_setColor")]
    public static extern void OdTvRGBColorDef_setColor(HandleRef jarg1, byte jarg2, byte jarg3, byte jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvRGBColorDef_setDefault")]
    public static extern void OdTvRGBColorDef_setDefault(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_SWIGUpcast")]
    public static extern IntPtr OdTvRasterImageData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getBrightness__SWIG_0")]
    public static extern sbyte OdTvRasterImageData_getBrightness__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getBrightness__SWIG_1")]
    public static extern sbyte OdTvRasterImageData_getBrightness__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getClipBoundary")]
    public static extern int OdTvRasterImageData_getClipBoundary(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getClipInverted__SWIG_0")]
    public static extern bool OdTvRasterImageData_getClipInverted__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getClipInverted__SWIG_1")]
    public static extern bool OdTvRasterImageData_getClipInverted__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getClipped__SWIG_0")]
    public static extern bool OdTvRasterImageData_getClipped__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getClipped__SWIG_1")]
    public static extern bool OdTvRasterImageData_getClipped__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getContrast__SWIG_0")]
    public static extern sbyte OdTvRasterImageData_getContrast__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getContrast__SWIG_1")]
    public static extern sbyte OdTvRasterImageData_getContrast__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getFade__SWIG_0")]
    public static extern sbyte OdTvRasterImageData_getFade__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getFade__SWIG_1")]
    public static extern sbyte OdTvRasterImageData_getFade__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getImageId__SWIG_0")]
    public static extern IntPtr OdTvRasterImageData_getImageId__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getImageId__SWIG_1")]
    public static extern IntPtr OdTvRasterImageData_getImageId__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getImageSize__SWIG_0")]
    public static extern IntPtr OdTvRasterImageData_getImageSize__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getImageSize__SWIG_1")]
    public static extern IntPtr OdTvRasterImageData_getImageSize__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getMonochromeBackgroundColor__SWIG_0")]
    public static extern IntPtr OdTvRasterImageData_getMonochromeBackgroundColor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getMonochromeBackgroundColor__SWIG_1")]
    public static extern IntPtr OdTvRasterImageData_getMonochromeBackgroundColor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_getOrientation")]
    public static extern int OdTvRasterImageData_getOrientation(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_setBrightness")]
    public static extern int OdTvRasterImageData_setBrightness(HandleRef jarg1, sbyte jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_setClipBoundary")]
    public static extern int OdTvRasterImageData_setClipBoundary(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_setClipInverted")]
    public static extern int OdTvRasterImageData_setClipInverted(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_setContrast")]
    public static extern int OdTvRasterImageData_setContrast(HandleRef jarg1, sbyte jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_setFade")]
    public static extern int OdTvRasterImageData_setFade(HandleRef jarg1, sbyte jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_setImageId")]
    public static extern int OdTvRasterImageData_setImageId(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_setMonochromeBackgroundColor")]
    public static extern int OdTvRasterImageData_setMonochromeBackgroundColor(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageData_setOrientation")]
    public static extern int OdTvRasterImageData_setOrientation(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageId_SWIGUpcast")]
    public static extern IntPtr OdTvRasterImageId_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageId_openObject__SWIG_0")]
    public static extern IntPtr OdTvRasterImageId_openObject__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageId_openObject__SWIG_1")]
    public static extern IntPtr OdTvRasterImageId_openObject__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImageId_openObject__SWIG_2")]
    public static extern IntPtr OdTvRasterImageId_openObject__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_SWIGUpcast")]
    public static extern IntPtr OdTvRasterImage_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getAlignment__SWIG_0")]
    public static extern uint OdTvRasterImage_getAlignment__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getAlignment__SWIG_1")]
    public static extern uint OdTvRasterImage_getAlignment__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getBinaryData__SWIG_0")]
    public static extern IntPtr OdTvRasterImage_getBinaryData__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getBinaryData__SWIG_1")]
    public static extern IntPtr OdTvRasterImage_getBinaryData__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getBitPerIndex__SWIG_0")]
    public static extern int OdTvRasterImage_getBitPerIndex__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getBitPerIndex__SWIG_1")]
    public static extern int OdTvRasterImage_getBitPerIndex__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getFormat__SWIG_0")]
    public static extern int OdTvRasterImage_getFormat__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getFormat__SWIG_1")]
    public static extern int OdTvRasterImage_getFormat__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getInverted__SWIG_0")]
    public static extern bool OdTvRasterImage_getInverted__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getInverted__SWIG_1")]
    public static extern bool OdTvRasterImage_getInverted__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getPalette")]
    public static extern int OdTvRasterImage_getPalette(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getPaletteSize__SWIG_0")]
    public static extern uint OdTvRasterImage_getPaletteSize__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getPaletteSize__SWIG_1")]
    public static extern uint OdTvRasterImage_getPaletteSize__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getSize__SWIG_0")]
    public static extern IntPtr OdTvRasterImage_getSize__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getSize__SWIG_1")]
    public static extern IntPtr OdTvRasterImage_getSize__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getSourceFileName__SWIG_0")]
    public static extern string OdTvRasterImage_getSourceFileName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getSourceFileName__SWIG_1")]
    public static extern string OdTvRasterImage_getSourceFileName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getType__SWIG_0")]
    public static extern int OdTvRasterImage_getType__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_getType__SWIG_1")]
    public static extern int OdTvRasterImage_getType__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_isBinary__SWIG_0")]
    public static extern bool OdTvRasterImage_isBinary__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_isBinary__SWIG_1")]
    public static extern bool OdTvRasterImage_isBinary__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_isLoaded__SWIG_0")]
    public static extern bool OdTvRasterImage_isLoaded__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_isLoaded__SWIG_1")]
    public static extern bool OdTvRasterImage_isLoaded__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_load")]
    public static extern int OdTvRasterImage_load(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_setBinaryData__SWIG_0")]
    public static extern int OdTvRasterImage_setBinaryData__SWIG_0(HandleRef jarg1, int jarg2, uint jarg3, uint jarg4, byte[] jarg5, uint jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_setBinaryData__SWIG_1")]
    public static extern int OdTvRasterImage_setBinaryData__SWIG_1(HandleRef jarg1, int jarg2, uint jarg3, uint jarg4, byte[] jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_setMonochromeData__SWIG_0")]
    public static extern int OdTvRasterImage_setMonochromeData__SWIG_0(HandleRef jarg1, uint jarg2, uint jarg3, byte[] jarg4, bool jarg5, uint jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_setMonochromeData__SWIG_1")]
    public static extern int OdTvRasterImage_setMonochromeData__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3, byte[] jarg4, bool jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_setMonochromeData__SWIG_2")]
    public static extern int OdTvRasterImage_setMonochromeData__SWIG_2(HandleRef jarg1, uint jarg2, uint jarg3, byte[] jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_setPaletteData__SWIG_0")]
    public static extern int OdTvRasterImage_setPaletteData__SWIG_0(HandleRef jarg1, int jarg2, uint jarg3, ref byte[] jarg4, int jarg5, uint jarg6, uint jarg7, byte[] jarg8, uint jarg9);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_setPaletteData__SWIG_1")]
    public static extern int OdTvRasterImage_setPaletteData__SWIG_1(HandleRef jarg1, int jarg2, uint jarg3, ref byte[] jarg4, int jarg5, uint jarg6, uint jarg7, byte[] jarg8);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_setSourceFileName")]
    public static extern int OdTvRasterImage_setSourceFileName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImage_unload")]
    public static extern int OdTvRasterImage_unload(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImagesIterator_SWIGUpcast")]
    public static extern IntPtr OdTvRasterImagesIterator_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImagesIterator_getRasterImage__SWIG_0")]
    public static extern IntPtr OdTvRasterImagesIterator_getRasterImage__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImagesIterator_getRasterImage__SWIG_1")]
    public static extern IntPtr OdTvRasterImagesIterator_getRasterImage__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRasterImagesIterator_seek")]
    public static extern int OdTvRasterImagesIterator_seek(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsAppendParams_SWIGUpcast")]
    public static extern IntPtr OdTvRcsAppendParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsImportParams_SWIGUpcast")]
    public static extern IntPtr OdTvRcsImportParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsImportParams_getIgnorePointSize")]
    public static extern bool OdTvRcsImportParams_getIgnorePointSize(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsImportParams_getImportAsRcsPointCloud")]
    public static extern bool OdTvRcsImportParams_getImportAsRcsPointCloud(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsImportParams_setIgnorePointSize")]
    public static extern void OdTvRcsImportParams_setIgnorePointSize(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsImportParams_setImportAsRcsPointCloud")]
    public static extern void OdTvRcsImportParams_setImportAsRcsPointCloud(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsPointCloudData_SWIGUpcast")]
    public static extern IntPtr OdTvRcsPointCloudData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsPointCloudData_getDrawnPointsCount__SWIG_0")]
    public static extern int OdTvRcsPointCloudData_getDrawnPointsCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsPointCloudData_getDrawnPointsCount__SWIG_1")]
    public static extern int OdTvRcsPointCloudData_getDrawnPointsCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsPointCloudData_getPointSize__SWIG_0")]
    public static extern int OdTvRcsPointCloudData_getPointSize__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsPointCloudData_getPointSize__SWIG_1")]
    public static extern int OdTvRcsPointCloudData_getPointSize__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsPointCloudData_getVisibleVoxelsCount__SWIG_0")]
    public static extern int OdTvRcsPointCloudData_getVisibleVoxelsCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsPointCloudData_getVisibleVoxelsCount__SWIG_1")]
    public static extern int OdTvRcsPointCloudData_getVisibleVoxelsCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRcsPointCloudData_setPointSize")]
    public static extern int OdTvRcsPointCloudData_setPointSize(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRegAppId_SWIGUpcast")]
    public static extern IntPtr OdTvRegAppId_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvRegAppId_getName__SWIG_0")]
    public static extern string OdTvRegAppId_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvRegAppId_getName__SWIG_1")]
    public static extern string OdTvRegAppId_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSetIterator_SWIGUpcast")]
    public static extern IntPtr OdTvSelectionSetIterator_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSetIterator_getEdges")]
    public static extern int OdTvSelectionSetIterator_getEdges(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSetIterator_getEntity__SWIG_0")]
    public static extern IntPtr OdTvSelectionSetIterator_getEntity__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSetIterator_getEntity__SWIG_1")]
    public static extern IntPtr OdTvSelectionSetIterator_getEntity__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSetIterator_getFaces")]
    public static extern int OdTvSelectionSetIterator_getFaces(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSetIterator_getGeometryData__SWIG_0")]
    public static extern IntPtr OdTvSelectionSetIterator_getGeometryData__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSetIterator_getGeometryData__SWIG_1")]
    public static extern IntPtr OdTvSelectionSetIterator_getGeometryData__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSetIterator_getPath")]
    public static extern int OdTvSelectionSetIterator_getPath(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSetIterator_getSubEntity__SWIG_0")]
    public static extern IntPtr OdTvSelectionSetIterator_getSubEntity__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSetIterator_getSubEntity__SWIG_1")]
    public static extern IntPtr OdTvSelectionSetIterator_getSubEntity__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSetIterator_getVertices")]
    public static extern int OdTvSelectionSetIterator_getVertices(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_SWIGUpcast")]
    public static extern IntPtr OdTvSelectionSet_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_appendEntity")]
    public static extern int OdTvSelectionSet_appendEntity(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_appendSubEntity")]
    public static extern int OdTvSelectionSet_appendSubEntity(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_clear")]
    public static extern int OdTvSelectionSet_clear(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_createObject")]
    public static extern IntPtr OdTvSelectionSet_createObject(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_getIterator__SWIG_0")]
    public static extern IntPtr OdTvSelectionSet_getIterator__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_getIterator__SWIG_1")]
    public static extern IntPtr OdTvSelectionSet_getIterator__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_getOptions__SWIG_0")]
    public static extern IntPtr OdTvSelectionSet_getOptions__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_getOptions__SWIG_1")]
    public static extern IntPtr OdTvSelectionSet_getOptions__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_isMember__SWIG_0")]
    public static extern bool OdTvSelectionSet_isMember__SWIG_0(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_isMember__SWIG_1")]
    public static extern bool OdTvSelectionSet_isMember__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_isMember__SWIG_2")]
    public static extern bool OdTvSelectionSet_isMember__SWIG_2(HandleRef jarg1, HandleRef jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_isMember__SWIG_3")]
    public static extern bool OdTvSelectionSet_isMember__SWIG_3(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_isMember__SWIG_4")]
    public static extern IntPtr OdTvSelectionSet_isMember__SWIG_4(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, int jarg4, ref Teigha.Visualize.OdTvResult jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_isMember__SWIG_5")]
    public static extern IntPtr OdTvSelectionSet_isMember__SWIG_5(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, int jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_isMember__SWIG_6")]
    public static extern IntPtr OdTvSelectionSet_isMember__SWIG_6(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_numItems__SWIG_0")]
    public static extern uint OdTvSelectionSet_numItems__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_numItems__SWIG_1")]
    public static extern uint OdTvSelectionSet_numItems__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_removeEntity")]
    public static extern int OdTvSelectionSet_removeEntity(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSelectionSet_removeSubEntity")]
    public static extern int OdTvSelectionSet_removeSubEntity(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_SWIGUpcast")]
    public static extern IntPtr OdTvShellData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_editFacesViaList__SWIG_0")]
    public static extern int OdTvShellData_editFacesViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_editFacesViaList__SWIG_1")]
    public static extern int OdTvShellData_editFacesViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_editFacesViaRange__SWIG_0")]
    public static extern int OdTvShellData_editFacesViaRange__SWIG_0(HandleRef jarg1, uint jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_editFacesViaRange__SWIG_1")]
    public static extern int OdTvShellData_editFacesViaRange__SWIG_1(HandleRef jarg1, uint jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_editVerticesViaList")]
    public static extern int OdTvShellData_editVerticesViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_editVerticesViaRange__SWIG_0")]
    public static extern int OdTvShellData_editVerticesViaRange__SWIG_0(HandleRef jarg1, uint jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_editVerticesViaRange__SWIG_1")]
    public static extern int OdTvShellData_editVerticesViaRange__SWIG_1(HandleRef jarg1, uint jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getBackFaceCulling__SWIG_0")]
    public static extern int OdTvShellData_getBackFaceCulling__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getBackFaceCulling__SWIG_1")]
    public static extern int OdTvShellData_getBackFaceCulling__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getDisableLighting__SWIG_0")]
    public static extern bool OdTvShellData_getDisableLighting__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getDisableLighting__SWIG_1")]
    public static extern bool OdTvShellData_getDisableLighting__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeColor__SWIG_0")]
    public static extern IntPtr OdTvShellData_getEdgeColor__SWIG_0(HandleRef jarg1, uint jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeColor__SWIG_1")]
    public static extern IntPtr OdTvShellData_getEdgeColor__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeColorsViaList")]
    public static extern int OdTvShellData_getEdgeColorsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeColorsViaRange")]
    public static extern int OdTvShellData_getEdgeColorsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeLayer__SWIG_0")]
    public static extern IntPtr OdTvShellData_getEdgeLayer__SWIG_0(HandleRef jarg1, uint jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeLayer__SWIG_1")]
    public static extern IntPtr OdTvShellData_getEdgeLayer__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeLayersViaList")]
    public static extern int OdTvShellData_getEdgeLayersViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeLayersViaRange")]
    public static extern int OdTvShellData_getEdgeLayersViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeLinetype__SWIG_0")]
    public static extern IntPtr OdTvShellData_getEdgeLinetype__SWIG_0(HandleRef jarg1, uint jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeLinetype__SWIG_1")]
    public static extern IntPtr OdTvShellData_getEdgeLinetype__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeLinetypesViaList")]
    public static extern int OdTvShellData_getEdgeLinetypesViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeLinetypesViaRange")]
    public static extern int OdTvShellData_getEdgeLinetypesViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeVisibilitiesViaList")]
    public static extern int OdTvShellData_getEdgeVisibilitiesViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeVisibilitiesViaRange")]
    public static extern int OdTvShellData_getEdgeVisibilitiesViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeVisibility__SWIG_0")]
    public static extern IntPtr OdTvShellData_getEdgeVisibility__SWIG_0(HandleRef jarg1, uint jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgeVisibility__SWIG_1")]
    public static extern IntPtr OdTvShellData_getEdgeVisibility__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgesCount__SWIG_0")]
    public static extern uint OdTvShellData_getEdgesCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgesCount__SWIG_1")]
    public static extern uint OdTvShellData_getEdgesCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgesSelectable__SWIG_0")]
    public static extern bool OdTvShellData_getEdgesSelectable__SWIG_0(HandleRef jarg1, bool jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgesSelectable__SWIG_1")]
    public static extern bool OdTvShellData_getEdgesSelectable__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getEdgesSelectable__SWIG_2")]
    public static extern bool OdTvShellData_getEdgesSelectable__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceColor__SWIG_0")]
    public static extern IntPtr OdTvShellData_getFaceColor__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceColor__SWIG_1")]
    public static extern IntPtr OdTvShellData_getFaceColor__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceColorsViaList")]
    public static extern int OdTvShellData_getFaceColorsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceColorsViaRange")]
    public static extern int OdTvShellData_getFaceColorsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceFillDirection__SWIG_0")]
    public static extern IntPtr OdTvShellData_getFaceFillDirection__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceFillDirection__SWIG_1")]
    public static extern IntPtr OdTvShellData_getFaceFillDirection__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceFillDirectionsViaList")]
    public static extern int OdTvShellData_getFaceFillDirectionsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceFillDirectionsViaRange")]
    public static extern int OdTvShellData_getFaceFillDirectionsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceFillOrigin__SWIG_0")]
    public static extern IntPtr OdTvShellData_getFaceFillOrigin__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceFillOrigin__SWIG_1")]
    public static extern IntPtr OdTvShellData_getFaceFillOrigin__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceFillOriginsViaList")]
    public static extern int OdTvShellData_getFaceFillOriginsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceFillOriginsViaRange")]
    public static extern int OdTvShellData_getFaceFillOriginsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceLayer__SWIG_0")]
    public static extern IntPtr OdTvShellData_getFaceLayer__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceLayer__SWIG_1")]
    public static extern IntPtr OdTvShellData_getFaceLayer__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceLayersViaList")]
    public static extern int OdTvShellData_getFaceLayersViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceLayersViaRange")]
    public static extern int OdTvShellData_getFaceLayersViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceMapper__SWIG_0")]
    public static extern IntPtr OdTvShellData_getFaceMapper__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceMapper__SWIG_1")]
    public static extern IntPtr OdTvShellData_getFaceMapper__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceMappersViaList")]
    public static extern int OdTvShellData_getFaceMappersViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceMappersViaRange")]
    public static extern int OdTvShellData_getFaceMappersViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceMaterial__SWIG_0")]
    public static extern IntPtr OdTvShellData_getFaceMaterial__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceMaterial__SWIG_1")]
    public static extern IntPtr OdTvShellData_getFaceMaterial__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceMaterialsViaList")]
    public static extern int OdTvShellData_getFaceMaterialsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceMaterialsViaRange")]
    public static extern int OdTvShellData_getFaceMaterialsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceNormal__SWIG_0")]
    public static extern IntPtr OdTvShellData_getFaceNormal__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceNormal__SWIG_1")]
    public static extern IntPtr OdTvShellData_getFaceNormal__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceNormalsViaList")]
    public static extern int OdTvShellData_getFaceNormalsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceNormalsViaRange")]
    public static extern int OdTvShellData_getFaceNormalsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceTransparencyViaList")]
    public static extern int OdTvShellData_getFaceTransparencyViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceTransparencyViaRange")]
    public static extern int OdTvShellData_getFaceTransparencyViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceTransparency__SWIG_0")]
    public static extern IntPtr OdTvShellData_getFaceTransparency__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceTransparency__SWIG_1")]
    public static extern IntPtr OdTvShellData_getFaceTransparency__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceVisibilitiesViaList")]
    public static extern int OdTvShellData_getFaceVisibilitiesViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceVisibilitiesViaRange")]
    public static extern int OdTvShellData_getFaceVisibilitiesViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceVisibility__SWIG_0")]
    public static extern IntPtr OdTvShellData_getFaceVisibility__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFaceVisibility__SWIG_1")]
    public static extern IntPtr OdTvShellData_getFaceVisibility__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFacesCount__SWIG_0")]
    public static extern uint OdTvShellData_getFacesCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFacesCount__SWIG_1")]
    public static extern uint OdTvShellData_getFacesCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFacesSelectable__SWIG_0")]
    public static extern bool OdTvShellData_getFacesSelectable__SWIG_0(HandleRef jarg1, bool jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFacesSelectable__SWIG_1")]
    public static extern bool OdTvShellData_getFacesSelectable__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getFacesSelectable__SWIG_2")]
    public static extern bool OdTvShellData_getFacesSelectable__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getHatchPattern__SWIG_0")]
    public static extern IntPtr OdTvShellData_getHatchPattern__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getHatchPattern__SWIG_1")]
    public static extern IntPtr OdTvShellData_getHatchPattern__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getOverrideVerticesColor__SWIG_0")]
    public static extern IntPtr OdTvShellData_getOverrideVerticesColor__SWIG_0(HandleRef jarg1, out bool jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getOverrideVerticesColor__SWIG_1")]
    public static extern IntPtr OdTvShellData_getOverrideVerticesColor__SWIG_1(HandleRef jarg1, out bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getParam")]
    public static extern int OdTvShellData_getParam(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getShowNormals__SWIG_0")]
    public static extern bool OdTvShellData_getShowNormals__SWIG_0(HandleRef jarg1, out double jarg2, HandleRef jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getShowNormals__SWIG_1")]
    public static extern bool OdTvShellData_getShowNormals__SWIG_1(HandleRef jarg1, out double jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getShowOnlyVertices__SWIG_0")]
    public static extern bool OdTvShellData_getShowOnlyVertices__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getShowOnlyVertices__SWIG_1")]
    public static extern bool OdTvShellData_getShowOnlyVertices__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getShowSharpEdges__SWIG_0")]
    public static extern bool OdTvShellData_getShowSharpEdges__SWIG_0(HandleRef jarg1, out byte jarg2, HandleRef jarg3, ref Teigha.Visualize.OdTvResult jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getShowSharpEdges__SWIG_1")]
    public static extern bool OdTvShellData_getShowSharpEdges__SWIG_1(HandleRef jarg1, out byte jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getShowVertices__SWIG_0")]
    public static extern bool OdTvShellData_getShowVertices__SWIG_0(HandleRef jarg1, out int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getShowVertices__SWIG_1")]
    public static extern bool OdTvShellData_getShowVertices__SWIG_1(HandleRef jarg1, out int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexColor__SWIG_0")]
    public static extern IntPtr OdTvShellData_getVertexColor__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexColor__SWIG_1")]
    public static extern IntPtr OdTvShellData_getVertexColor__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexColorsViaList")]
    public static extern int OdTvShellData_getVertexColorsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexColorsViaRange")]
    public static extern int OdTvShellData_getVertexColorsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexMappingCoord__SWIG_0")]
    public static extern IntPtr OdTvShellData_getVertexMappingCoord__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexMappingCoord__SWIG_1")]
    public static extern IntPtr OdTvShellData_getVertexMappingCoord__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexMappingCoordsViaList")]
    public static extern int OdTvShellData_getVertexMappingCoordsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexMappingCoordsViaRange")]
    public static extern int OdTvShellData_getVertexMappingCoordsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexNormal__SWIG_0")]
    public static extern IntPtr OdTvShellData_getVertexNormal__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexNormal__SWIG_1")]
    public static extern IntPtr OdTvShellData_getVertexNormal__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexNormalsViaList")]
    public static extern int OdTvShellData_getVertexNormalsViaList(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexNormalsViaRange")]
    public static extern int OdTvShellData_getVertexNormalsViaRange(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexOrientation__SWIG_0")]
    public static extern int OdTvShellData_getVertexOrientation__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVertexOrientation__SWIG_1")]
    public static extern int OdTvShellData_getVertexOrientation__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVerticesCount__SWIG_0")]
    public static extern uint OdTvShellData_getVerticesCount__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_getVerticesCount__SWIG_1")]
    public static extern uint OdTvShellData_getVerticesCount__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setBackFaceCulling")]
    public static extern int OdTvShellData_setBackFaceCulling(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setDisableLighting")]
    public static extern int OdTvShellData_setDisableLighting(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeColorsViaList__SWIG_0")]
    public static extern int OdTvShellData_setEdgeColorsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeColorsViaList__SWIG_1")]
    public static extern int OdTvShellData_setEdgeColorsViaList__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeColorsViaList__SWIG_2")]
    public static extern int OdTvShellData_setEdgeColorsViaList__SWIG_2(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeColorsViaRange__SWIG_0")]
    public static extern int OdTvShellData_setEdgeColorsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeColorsViaRange__SWIG_1")]
    public static extern int OdTvShellData_setEdgeColorsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeLayersViaList__SWIG_0")]
    public static extern int OdTvShellData_setEdgeLayersViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeLayersViaList__SWIG_1")]
    public static extern int OdTvShellData_setEdgeLayersViaList__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeLayersViaList__SWIG_2")]
    public static extern int OdTvShellData_setEdgeLayersViaList__SWIG_2(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeLayersViaRange__SWIG_0")]
    public static extern int OdTvShellData_setEdgeLayersViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeLayersViaRange__SWIG_1")]
    public static extern int OdTvShellData_setEdgeLayersViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeLinetypesViaList__SWIG_0")]
    public static extern int OdTvShellData_setEdgeLinetypesViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeLinetypesViaList__SWIG_1")]
    public static extern int OdTvShellData_setEdgeLinetypesViaList__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeLinetypesViaList__SWIG_2")]
    public static extern int OdTvShellData_setEdgeLinetypesViaList__SWIG_2(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeLinetypesViaRange__SWIG_0")]
    public static extern int OdTvShellData_setEdgeLinetypesViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeLinetypesViaRange__SWIG_1")]
    public static extern int OdTvShellData_setEdgeLinetypesViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeVisibilitiesViaList__SWIG_0")]
    public static extern int OdTvShellData_setEdgeVisibilitiesViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeVisibilitiesViaList__SWIG_1")]
    public static extern int OdTvShellData_setEdgeVisibilitiesViaList__SWIG_1(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeVisibilitiesViaList__SWIG_2")]
    public static extern int OdTvShellData_setEdgeVisibilitiesViaList__SWIG_2(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeVisibilitiesViaRange__SWIG_0")]
    public static extern int OdTvShellData_setEdgeVisibilitiesViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgeVisibilitiesViaRange__SWIG_1")]
    public static extern int OdTvShellData_setEdgeVisibilitiesViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setEdgesSelectable")]
    public static extern int OdTvShellData_setEdgesSelectable(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceColorsViaList__SWIG_0")]
    public static extern int OdTvShellData_setFaceColorsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceColorsViaList__SWIG_1")]
    public static extern int OdTvShellData_setFaceColorsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceColorsViaList__SWIG_2")]
    public static extern int OdTvShellData_setFaceColorsViaList__SWIG_2(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceColorsViaRange__SWIG_0")]
    public static extern int OdTvShellData_setFaceColorsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceColorsViaRange__SWIG_1")]
    public static extern int OdTvShellData_setFaceColorsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceFillDirection")]
    public static extern int OdTvShellData_setFaceFillDirection(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceFillDirectionsViaList__SWIG_0")]
    public static extern int OdTvShellData_setFaceFillDirectionsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceFillDirectionsViaList__SWIG_1")]
    public static extern int OdTvShellData_setFaceFillDirectionsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceFillDirectionsViaList__SWIG_3")]
    public static extern int OdTvShellData_setFaceFillDirectionsViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceFillDirectionsViaRange__SWIG_0")]
    public static extern int OdTvShellData_setFaceFillDirectionsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceFillDirectionsViaRange__SWIG_1")]
    public static extern int OdTvShellData_setFaceFillDirectionsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceFillOrigin")]
    public static extern int OdTvShellData_setFaceFillOrigin(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceFillOriginsViaList__SWIG_0")]
    public static extern int OdTvShellData_setFaceFillOriginsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceFillOriginsViaList__SWIG_1")]
    public static extern int OdTvShellData_setFaceFillOriginsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceFillOriginsViaList__SWIG_3")]
    public static extern int OdTvShellData_setFaceFillOriginsViaList__SWIG_3(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceFillOriginsViaRange__SWIG_0")]
    public static extern int OdTvShellData_setFaceFillOriginsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceFillOriginsViaRange__SWIG_1")]
    public static extern int OdTvShellData_setFaceFillOriginsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceLayersViaList__SWIG_0")]
    public static extern int OdTvShellData_setFaceLayersViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceLayersViaList__SWIG_1")]
    public static extern int OdTvShellData_setFaceLayersViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceLayersViaList__SWIG_2")]
    public static extern int OdTvShellData_setFaceLayersViaList__SWIG_2(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceLayersViaRange__SWIG_0")]
    public static extern int OdTvShellData_setFaceLayersViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceLayersViaRange__SWIG_1")]
    public static extern int OdTvShellData_setFaceLayersViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceMapper")]
    public static extern int OdTvShellData_setFaceMapper(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceMappersViaList__SWIG_0")]
    public static extern int OdTvShellData_setFaceMappersViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceMappersViaList__SWIG_1")]
    public static extern int OdTvShellData_setFaceMappersViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceMappersViaList__SWIG_2")]
    public static extern int OdTvShellData_setFaceMappersViaList__SWIG_2(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceMappersViaRange__SWIG_0")]
    public static extern int OdTvShellData_setFaceMappersViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceMappersViaRange__SWIG_1")]
    public static extern int OdTvShellData_setFaceMappersViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceMaterialsViaList__SWIG_0")]
    public static extern int OdTvShellData_setFaceMaterialsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceMaterialsViaList__SWIG_1")]
    public static extern int OdTvShellData_setFaceMaterialsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceMaterialsViaList__SWIG_2")]
    public static extern int OdTvShellData_setFaceMaterialsViaList__SWIG_2(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceMaterialsViaRange__SWIG_0")]
    public static extern int OdTvShellData_setFaceMaterialsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceMaterialsViaRange__SWIG_1")]
    public static extern int OdTvShellData_setFaceMaterialsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceNormalsViaList__SWIG_0")]
    public static extern int OdTvShellData_setFaceNormalsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceNormalsViaList__SWIG_1")]
    public static extern int OdTvShellData_setFaceNormalsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceNormalsViaList__SWIG_2")]
    public static extern int OdTvShellData_setFaceNormalsViaList__SWIG_2(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceNormalsViaRange__SWIG_0")]
    public static extern int OdTvShellData_setFaceNormalsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceNormalsViaRange__SWIG_1")]
    public static extern int OdTvShellData_setFaceNormalsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceTransparencyViaList__SWIG_0")]
    public static extern int OdTvShellData_setFaceTransparencyViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceTransparencyViaList__SWIG_1")]
    public static extern int OdTvShellData_setFaceTransparencyViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceTransparencyViaList__SWIG_2")]
    public static extern int OdTvShellData_setFaceTransparencyViaList__SWIG_2(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceTransparencyViaRange__SWIG_0")]
    public static extern int OdTvShellData_setFaceTransparencyViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceTransparencyViaRange__SWIG_1")]
    public static extern int OdTvShellData_setFaceTransparencyViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceVisibilitiesViaList__SWIG_0")]
    public static extern int OdTvShellData_setFaceVisibilitiesViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceVisibilitiesViaList__SWIG_1")]
    public static extern int OdTvShellData_setFaceVisibilitiesViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceVisibilitiesViaList__SWIG_2")]
    public static extern int OdTvShellData_setFaceVisibilitiesViaList__SWIG_2(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceVisibilitiesViaRange__SWIG_0")]
    public static extern int OdTvShellData_setFaceVisibilitiesViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFaceVisibilitiesViaRange__SWIG_1")]
    public static extern int OdTvShellData_setFaceVisibilitiesViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setFacesSelectable")]
    public static extern int OdTvShellData_setFacesSelectable(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setHatchPattern")]
    public static extern int OdTvShellData_setHatchPattern(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setOverrideVerticesColor")]
    public static extern int OdTvShellData_setOverrideVerticesColor(HandleRef jarg1, bool jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setParam__SWIG_0")]
    public static extern int OdTvShellData_setParam__SWIG_0(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setParam__SWIG_1")]
    public static extern int OdTvShellData_setParam__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3, IntPtr jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setShowNormals__SWIG_0")]
    public static extern int OdTvShellData_setShowNormals__SWIG_0(HandleRef jarg1, bool jarg2, double jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setShowNormals__SWIG_1")]
    public static extern int OdTvShellData_setShowNormals__SWIG_1(HandleRef jarg1, bool jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setShowNormals__SWIG_2")]
    public static extern int OdTvShellData_setShowNormals__SWIG_2(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setShowOnlyVertices")]
    public static extern int OdTvShellData_setShowOnlyVertices(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setShowSharpEdges__SWIG_0")]
    public static extern int OdTvShellData_setShowSharpEdges__SWIG_0(HandleRef jarg1, bool jarg2, byte jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setShowSharpEdges__SWIG_1")]
    public static extern int OdTvShellData_setShowSharpEdges__SWIG_1(HandleRef jarg1, bool jarg2, byte jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setShowSharpEdges__SWIG_2")]
    public static extern int OdTvShellData_setShowSharpEdges__SWIG_2(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setShowVertices__SWIG_0")]
    public static extern int OdTvShellData_setShowVertices__SWIG_0(HandleRef jarg1, bool jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setShowVertices__SWIG_1")]
    public static extern int OdTvShellData_setShowVertices__SWIG_1(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexColorsViaList__SWIG_0")]
    public static extern int OdTvShellData_setVertexColorsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexColorsViaList__SWIG_1")]
    public static extern int OdTvShellData_setVertexColorsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexColorsViaList__SWIG_2")]
    public static extern int OdTvShellData_setVertexColorsViaList__SWIG_2(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexColorsViaRange__SWIG_0")]
    public static extern int OdTvShellData_setVertexColorsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexColorsViaRange__SWIG_1")]
    public static extern int OdTvShellData_setVertexColorsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexMappingCoordsViaList__SWIG_0")]
    public static extern int OdTvShellData_setVertexMappingCoordsViaList__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexMappingCoordsViaList__SWIG_1")]
    public static extern int OdTvShellData_setVertexMappingCoordsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexMappingCoordsViaList__SWIG_2")]
    public static extern int OdTvShellData_setVertexMappingCoordsViaList__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexMappingCoordsViaRange__SWIG_0")]
    public static extern int OdTvShellData_setVertexMappingCoordsViaRange__SWIG_0(HandleRef jarg1, int jarg2, IntPtr jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexMappingCoordsViaRange__SWIG_1")]
    public static extern int OdTvShellData_setVertexMappingCoordsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexMappingCoordsViaRange__SWIG_2")]
    public static extern int OdTvShellData_setVertexMappingCoordsViaRange__SWIG_2(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexNormalsViaList__SWIG_0")]
    public static extern int OdTvShellData_setVertexNormalsViaList__SWIG_0(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexNormalsViaList__SWIG_1")]
    public static extern int OdTvShellData_setVertexNormalsViaList__SWIG_1(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexNormalsViaList__SWIG_2")]
    public static extern int OdTvShellData_setVertexNormalsViaList__SWIG_2(HandleRef jarg1, IntPtr jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexNormalsViaRange__SWIG_0")]
    public static extern int OdTvShellData_setVertexNormalsViaRange__SWIG_0(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexNormalsViaRange__SWIG_1")]
    public static extern int OdTvShellData_setVertexNormalsViaRange__SWIG_1(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvShellData_setVertexOrientation")]
    public static extern int OdTvShellData_setVertexOrientation(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSphereData_SWIGUpcast")]
    public static extern IntPtr OdTvSphereData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSphereData_getBasis")]
    public static extern int OdTvSphereData_getBasis(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvSphereData_getCenter__SWIG_0")]
    public static extern IntPtr OdTvSphereData_getCenter__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSphereData_getCenter__SWIG_1")]
    public static extern IntPtr OdTvSphereData_getCenter__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSphereData_getParam")]
    public static extern int OdTvSphereData_getParam(HandleRef jarg1, HandleRef jarg2, out double jarg3, HandleRef jarg4, HandleRef jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvSphereData_getRadius__SWIG_0")]
    public static extern double OdTvSphereData_getRadius__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSphereData_getRadius__SWIG_1")]
    public static extern double OdTvSphereData_getRadius__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSphereData_setBasis")]
    public static extern int OdTvSphereData_setBasis(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvSphereData_setCenter")]
    public static extern int OdTvSphereData_setCenter(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSphereData_setParam__SWIG_0")]
    public static extern int OdTvSphereData_setParam__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4, HandleRef jarg5);

    [DllImport("TV", EntryPoint="CSharp_OdTvSphereData_setParam__SWIG_1")]
    public static extern int OdTvSphereData_setParam__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, HandleRef jarg4);

    [DllImport("TV", EntryPoint="CSharp_OdTvSphereData_setParam__SWIG_2")]
    public static extern int OdTvSphereData_setParam__SWIG_2(HandleRef jarg1, HandleRef jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvSphereData_setRadius")]
    public static extern int OdTvSphereData_setRadius(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvStatistic_getObjectsSize")]
    public static extern ulong OdTvStatistic_getObjectsSize(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvStlAppendParams_SWIGUpcast")]
    public static extern IntPtr OdTvStlAppendParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvStlImportParams_SWIGUpcast")]
    public static extern IntPtr OdTvStlImportParams_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvStlImportParams_getCalcNormalsAtVertices")]
    public static extern bool OdTvStlImportParams_getCalcNormalsAtVertices(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvStlImportParams_getFixNormals")]
    public static extern bool OdTvStlImportParams_getFixNormals(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvStlImportParams_getUnifyDuplicatedVertices")]
    public static extern bool OdTvStlImportParams_getUnifyDuplicatedVertices(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvStlImportParams_setCalcNormalsAtVertices")]
    public static extern void OdTvStlImportParams_setCalcNormalsAtVertices(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvStlImportParams_setFixNormals")]
    public static extern void OdTvStlImportParams_setFixNormals(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvStlImportParams_setUnifyDuplicatedVertices")]
    public static extern void OdTvStlImportParams_setUnifyDuplicatedVertices(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubGeometryId_IsEqual")]
    public static extern bool OdTvSubGeometryId_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubGeometryId_IsNotEqual")]
    public static extern bool OdTvSubGeometryId_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubGeometryId_addIndex__SWIG_0")]
    public static extern void OdTvSubGeometryId_addIndex__SWIG_0(HandleRef jarg1, uint jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubGeometryId_addIndex__SWIG_1")]
    public static extern void OdTvSubGeometryId_addIndex__SWIG_1(HandleRef jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubGeometryId_addIndexes__SWIG_0")]
    public static extern void OdTvSubGeometryId_addIndexes__SWIG_0(HandleRef jarg1, IntPtr jarg2, bool jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubGeometryId_addIndexes__SWIG_1")]
    public static extern void OdTvSubGeometryId_addIndexes__SWIG_1(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubGeometryId_clear")]
    public static extern void OdTvSubGeometryId_clear(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubGeometryId_indexes")]
    public static extern IntPtr OdTvSubGeometryId_indexes(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubGeometryId_indexesMap")]
    public static extern IntPtr OdTvSubGeometryId_indexesMap(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubGeometryId_isEmpty")]
    public static extern bool OdTvSubGeometryId_isEmpty(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubGeometryId_setIndexes")]
    public static extern void OdTvSubGeometryId_setIndexes(HandleRef jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubGeometryId_setType")]
    public static extern void OdTvSubGeometryId_setType(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubGeometryId_type")]
    public static extern int OdTvSubGeometryId_type(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubItemPath_Assign")]
    public static extern IntPtr OdTvSubItemPath_Assign(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubItemPath_IsEqual")]
    public static extern bool OdTvSubItemPath_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubItemPath_entitiesIds__SWIG_0")]
    public static extern IntPtr OdTvSubItemPath_entitiesIds__SWIG_0(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubItemPath_geometryDatasIds__SWIG_0")]
    public static extern IntPtr OdTvSubItemPath_geometryDatasIds__SWIG_0(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvSubItemPath_subGeometryId__SWIG_0")]
    public static extern IntPtr OdTvSubItemPath_subGeometryId__SWIG_0(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_SWIGUpcast")]
    public static extern IntPtr OdTvTextData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getAlignmentMode__SWIG_0")]
    public static extern int OdTvTextData_getAlignmentMode__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getAlignmentMode__SWIG_1")]
    public static extern int OdTvTextData_getAlignmentMode__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getAlignmentPoint__SWIG_0")]
    public static extern IntPtr OdTvTextData_getAlignmentPoint__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getAlignmentPoint__SWIG_1")]
    public static extern IntPtr OdTvTextData_getAlignmentPoint__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getBoundingPoints")]
    public static extern int OdTvTextData_getBoundingPoints(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getNonRotatable__SWIG_0")]
    public static extern bool OdTvTextData_getNonRotatable__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getNonRotatable__SWIG_1")]
    public static extern bool OdTvTextData_getNonRotatable__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getNormal__SWIG_0")]
    public static extern IntPtr OdTvTextData_getNormal__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getNormal__SWIG_1")]
    public static extern IntPtr OdTvTextData_getNormal__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getOverlined__SWIG_0")]
    public static extern int OdTvTextData_getOverlined__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getOverlined__SWIG_1")]
    public static extern int OdTvTextData_getOverlined__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getPosition__SWIG_0")]
    public static extern IntPtr OdTvTextData_getPosition__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getPosition__SWIG_1")]
    public static extern IntPtr OdTvTextData_getPosition__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getRotation__SWIG_0")]
    public static extern double OdTvTextData_getRotation__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getRotation__SWIG_1")]
    public static extern double OdTvTextData_getRotation__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getStriked__SWIG_0")]
    public static extern int OdTvTextData_getStriked__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getStriked__SWIG_1")]
    public static extern int OdTvTextData_getStriked__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getString__SWIG_0")]
    public static extern string OdTvTextData_getString__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getString__SWIG_1")]
    public static extern string OdTvTextData_getString__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getTextSize__SWIG_0")]
    public static extern double OdTvTextData_getTextSize__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getTextSize__SWIG_1")]
    public static extern double OdTvTextData_getTextSize__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getTextStyle__SWIG_0")]
    public static extern IntPtr OdTvTextData_getTextStyle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getTextStyle__SWIG_1")]
    public static extern IntPtr OdTvTextData_getTextStyle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getUnderlined__SWIG_0")]
    public static extern int OdTvTextData_getUnderlined__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getUnderlined__SWIG_1")]
    public static extern int OdTvTextData_getUnderlined__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getWidthFactor__SWIG_0")]
    public static extern double OdTvTextData_getWidthFactor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_getWidthFactor__SWIG_1")]
    public static extern double OdTvTextData_getWidthFactor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_setAlignmentMode")]
    public static extern int OdTvTextData_setAlignmentMode(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_setAlignmentPoint")]
    public static extern int OdTvTextData_setAlignmentPoint(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_setNonRotatable")]
    public static extern int OdTvTextData_setNonRotatable(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_setNormal")]
    public static extern int OdTvTextData_setNormal(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_setOverlined")]
    public static extern int OdTvTextData_setOverlined(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_setPosition")]
    public static extern int OdTvTextData_setPosition(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_setRotation")]
    public static extern int OdTvTextData_setRotation(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_setStriked")]
    public static extern int OdTvTextData_setStriked(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_setString")]
    public static extern int OdTvTextData_setString(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_setTextSize")]
    public static extern int OdTvTextData_setTextSize(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_setTextStyle")]
    public static extern int OdTvTextData_setTextStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_setUnderlined")]
    public static extern int OdTvTextData_setUnderlined(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextData_setWidthFactor")]
    public static extern int OdTvTextData_setWidthFactor(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyleDef_Assign")]
    public static extern IntPtr OdTvTextStyleDef_Assign(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyleDef_IsEqual")]
    public static extern bool OdTvTextStyleDef_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyleDef_IsNotEqual")]
    public static extern bool OdTvTextStyleDef_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyleDef_getTextStyle")]
    public static extern IntPtr OdTvTextStyleDef_getTextStyle(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyleDef_getType")]
    public static extern int OdTvTextStyleDef_getType(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyleDef_setDefault")]
    public static extern void OdTvTextStyleDef_setDefault(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyleDef_setTextStyle")]
    public static extern void OdTvTextStyleDef_setTextStyle(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyleId_SWIGUpcast")]
    public static extern IntPtr OdTvTextStyleId_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyleId_openObject__SWIG_0")]
    public static extern IntPtr OdTvTextStyleId_openObject__SWIG_0(HandleRef jarg1, int jarg2, ref Teigha.Visualize.OdTvResult jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyleId_openObject__SWIG_1")]
    public static extern IntPtr OdTvTextStyleId_openObject__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyleId_openObject__SWIG_2")]
    public static extern IntPtr OdTvTextStyleId_openObject__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_SWIGUpcast")]
    public static extern IntPtr OdTvTextStyle_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getAlignmentMode__SWIG_0")]
    public static extern int OdTvTextStyle_getAlignmentMode__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getAlignmentMode__SWIG_1")]
    public static extern int OdTvTextStyle_getAlignmentMode__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getBackwards__SWIG_0")]
    public static extern bool OdTvTextStyle_getBackwards__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getBackwards__SWIG_1")]
    public static extern bool OdTvTextStyle_getBackwards__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getBigFontFileName__SWIG_0")]
    public static extern string OdTvTextStyle_getBigFontFileName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getBigFontFileName__SWIG_1")]
    public static extern string OdTvTextStyle_getBigFontFileName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getCustomFontFolder__SWIG_0")]
    public static extern string OdTvTextStyle_getCustomFontFolder__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getCustomFontFolder__SWIG_1")]
    public static extern string OdTvTextStyle_getCustomFontFolder__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getFileName__SWIG_0")]
    public static extern string OdTvTextStyle_getFileName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getFileName__SWIG_1")]
    public static extern string OdTvTextStyle_getFileName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getFont")]
    public static extern int OdTvTextStyle_getFont(HandleRef jarg1, ref IntPtr jarg2, out bool jarg3, out bool jarg4, out int jarg5, out int jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getName__SWIG_0")]
    public static extern string OdTvTextStyle_getName__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getName__SWIG_1")]
    public static extern string OdTvTextStyle_getName__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getObliquingAngle__SWIG_0")]
    public static extern double OdTvTextStyle_getObliquingAngle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getObliquingAngle__SWIG_1")]
    public static extern double OdTvTextStyle_getObliquingAngle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getOverlined__SWIG_0")]
    public static extern bool OdTvTextStyle_getOverlined__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getOverlined__SWIG_1")]
    public static extern bool OdTvTextStyle_getOverlined__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getShapeStatus__SWIG_0")]
    public static extern bool OdTvTextStyle_getShapeStatus__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getShapeStatus__SWIG_1")]
    public static extern bool OdTvTextStyle_getShapeStatus__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getStriked__SWIG_0")]
    public static extern bool OdTvTextStyle_getStriked__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getStriked__SWIG_1")]
    public static extern bool OdTvTextStyle_getStriked__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getUnderlined__SWIG_0")]
    public static extern bool OdTvTextStyle_getUnderlined__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getUnderlined__SWIG_1")]
    public static extern bool OdTvTextStyle_getUnderlined__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getUpsideDown__SWIG_0")]
    public static extern bool OdTvTextStyle_getUpsideDown__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getUpsideDown__SWIG_1")]
    public static extern bool OdTvTextStyle_getUpsideDown__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getVertical__SWIG_0")]
    public static extern bool OdTvTextStyle_getVertical__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_getVertical__SWIG_1")]
    public static extern bool OdTvTextStyle_getVertical__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setAlignmentMode")]
    public static extern int OdTvTextStyle_setAlignmentMode(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setBackwards")]
    public static extern int OdTvTextStyle_setBackwards(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setBigFontFileName")]
    public static extern int OdTvTextStyle_setBigFontFileName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setCustomFontFolder")]
    public static extern int OdTvTextStyle_setCustomFontFolder(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setFileName")]
    public static extern int OdTvTextStyle_setFileName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setFont")]
    public static extern int OdTvTextStyle_setFont(HandleRef jarg1, string jarg2, bool jarg3, bool jarg4, int jarg5, int jarg6);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setName")]
    public static extern int OdTvTextStyle_setName(HandleRef jarg1, string jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setObliquingAngle")]
    public static extern int OdTvTextStyle_setObliquingAngle(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setOverlined")]
    public static extern int OdTvTextStyle_setOverlined(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setShapeStatus")]
    public static extern int OdTvTextStyle_setShapeStatus(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setStriked")]
    public static extern int OdTvTextStyle_setStriked(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setTextSize")]
    public static extern int OdTvTextStyle_setTextSize(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setUnderlined")]
    public static extern int OdTvTextStyle_setUnderlined(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setUpsideDown")]
    public static extern int OdTvTextStyle_setUpsideDown(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setVertical")]
    public static extern int OdTvTextStyle_setVertical(HandleRef jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_setWidthFactor")]
    public static extern int OdTvTextStyle_setWidthFactor(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_textSize__SWIG_0")]
    public static extern double OdTvTextStyle_textSize__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_textSize__SWIG_1")]
    public static extern double OdTvTextStyle_textSize__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_widthFactor__SWIG_0")]
    public static extern double OdTvTextStyle_widthFactor__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStyle_widthFactor__SWIG_1")]
    public static extern double OdTvTextStyle_widthFactor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStylesIterator_SWIGUpcast")]
    public static extern IntPtr OdTvTextStylesIterator_SWIGUpcast(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStylesIterator_getTextStyle__SWIG_0")]
    public static extern IntPtr OdTvTextStylesIterator_getTextStyle__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStylesIterator_getTextStyle__SWIG_1")]
    public static extern IntPtr OdTvTextStylesIterator_getTextStyle__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextStylesIterator_seek")]
    public static extern int OdTvTextStylesIterator_seek(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextureMapper_Assign")]
    public static extern IntPtr OdTvTextureMapper_Assign(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextureMapper_IsEqual")]
    public static extern bool OdTvTextureMapper_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextureMapper_IsNotEqual")]
    public static extern bool OdTvTextureMapper_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextureMapper_setOffset")]
    public static extern void OdTvTextureMapper_setOffset(HandleRef jarg1, double jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextureMapper_setRotation")]
    public static extern void OdTvTextureMapper_setRotation(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextureMapper_setSampleSize")]
    public static extern void OdTvTextureMapper_setSampleSize(HandleRef jarg1, double jarg2, double jarg3);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextureMapper_setTransform")]
    public static extern void OdTvTextureMapper_setTransform(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextureMapper_setUTiling")]
    public static extern void OdTvTextureMapper_setUTiling(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextureMapper_setVTiling")]
    public static extern void OdTvTextureMapper_setVTiling(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextureMapper_transform")]
    public static extern IntPtr OdTvTextureMapper_transform(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextureMapper_uTiling")]
    public static extern int OdTvTextureMapper_uTiling(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTextureMapper_vTiling")]
    public static extern int OdTvTextureMapper_vTiling(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTransparencyDef_Assign")]
    public static extern IntPtr OdTvTransparencyDef_Assign(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTransparencyDef_IsEqual")]
    public static extern bool OdTvTransparencyDef_IsEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTransparencyDef_IsNotEqual")]
    public static extern bool OdTvTransparencyDef_IsNotEqual(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTransparencyDef_getInheritedTransparency__SWIG_0")]
    public static extern int OdTvTransparencyDef_getInheritedTransparency__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTransparencyDef_getInheritedTransparency__SWIG_1")]
    public static extern int OdTvTransparencyDef_getInheritedTransparency__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTransparencyDef_getType")]
    public static extern int OdTvTransparencyDef_getType(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTransparencyDef_getValue__SWIG_0")]
    public static extern double OdTvTransparencyDef_getValue__SWIG_0(HandleRef jarg1, ref Teigha.Visualize.OdTvResult jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTransparencyDef_getValue__SWIG_1")]
    public static extern double OdTvTransparencyDef_getValue__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTransparencyDef_setDefault")]
    public static extern void OdTvTransparencyDef_setDefault(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_OdTvTransparencyDef_setInherited")]
    public static extern void OdTvTransparencyDef_setInherited(HandleRef jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_OdTvTransparencyDef_setValue")]
    public static extern void OdTvTransparencyDef_setValue(HandleRef jarg1, double jarg2);

    [DllImport("TV", EntryPoint="CSharp_delete_OdGePoint3dVecArray")]
    public static extern void delete_OdGePoint3dVecArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvAnimation")]
    public static extern void delete_OdTvAnimation(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvBaseAppendParams")]
    public static extern void delete_OdTvBaseAppendParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvBaseExportParams")]
    public static extern void delete_OdTvBaseExportParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvBaseIObjectPtr")]
    public static extern void delete_OdTvBaseIObjectPtr(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvBaseImportParams")]
    public static extern void delete_OdTvBaseImportParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvBimAppendParams")]
    public static extern void delete_OdTvBimAppendParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvBimImportParams")]
    public static extern void delete_OdTvBimImportParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvBlock")]
    public static extern void delete_OdTvBlock(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvBlockId")]
    public static extern void delete_OdTvBlockId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvBlocksIterator")]
    public static extern void delete_OdTvBlocksIterator(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvBoxData")]
    public static extern void delete_OdTvBoxData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvBrepData")]
    public static extern void delete_OdTvBrepData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvByteUserData")]
    public static extern void delete_OdTvByteUserData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvCircleArcData")]
    public static extern void delete_OdTvCircleArcData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvCircleData")]
    public static extern void delete_OdTvCircleData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvCircleWedgeData")]
    public static extern void delete_OdTvCircleWedgeData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvColorDef")]
    public static extern void delete_OdTvColorDef(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvColorDefArray")]
    public static extern void delete_OdTvColorDefArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvColoredShapeData")]
    public static extern void delete_OdTvColoredShapeData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvCustomBaseImportParams")]
    public static extern void delete_OdTvCustomBaseImportParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvCylinderData")]
    public static extern void delete_OdTvCylinderData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvDCPoint")]
    public static extern void delete_OdTvDCPoint(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvDCRect")]
    public static extern void delete_OdTvDCRect(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvDataLink")]
    public static extern void delete_OdTvDataLink(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvDatabase")]
    public static extern void delete_OdTvDatabase(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvDatabaseId")]
    public static extern void delete_OdTvDatabaseId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvDatabaseStatistic")]
    public static extern void delete_OdTvDatabaseStatistic(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvDevicesIterator")]
    public static extern void delete_OdTvDevicesIterator(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvDgnAppendParams")]
    public static extern void delete_OdTvDgnAppendParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvDgnImportParams")]
    public static extern void delete_OdTvDgnImportParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvDwgAppendParams")]
    public static extern void delete_OdTvDwgAppendParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvDwgExportParams")]
    public static extern void delete_OdTvDwgExportParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvDwgImportParams")]
    public static extern void delete_OdTvDwgImportParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvEllipseData")]
    public static extern void delete_OdTvEllipseData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvEllipticArcData")]
    public static extern void delete_OdTvEllipticArcData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvEntitiesIterator")]
    public static extern void delete_OdTvEntitiesIterator(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvEntity")]
    public static extern void delete_OdTvEntity(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvEntityId")]
    public static extern void delete_OdTvEntityId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvEntityIdsArray")]
    public static extern void delete_OdTvEntityIdsArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvError")]
    public static extern void delete_OdTvError(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvExtendedView")]
    public static extern void delete_OdTvExtendedView(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvFactoryId")]
    public static extern void delete_OdTvFactoryId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvFilerFeedbackForChooseObject")]
    public static extern void delete_OdTvFilerFeedbackForChooseObject(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvFilerFeedbackItemForChoose")]
    public static extern void delete_OdTvFilerFeedbackItemForChoose(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvFilerTimeProfiling")]
    public static extern void delete_OdTvFilerTimeProfiling(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGeometryData")]
    public static extern void delete_OdTvGeometryData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGeometryDataId")]
    public static extern void delete_OdTvGeometryDataId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGeometryDataIdsArray")]
    public static extern void delete_OdTvGeometryDataIdsArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGeometryDataIterator")]
    public static extern void delete_OdTvGeometryDataIterator(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGeometryStatistic")]
    public static extern void delete_OdTvGeometryStatistic(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGridData")]
    public static extern void delete_OdTvGridData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGsDevice")]
    public static extern void delete_OdTvGsDevice(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGsDeviceId")]
    public static extern void delete_OdTvGsDeviceId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGsView")]
    public static extern void delete_OdTvGsView(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGsViewBackgroundId")]
    public static extern void delete_OdTvGsViewBackgroundId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGsViewBackgroundsIterator")]
    public static extern void delete_OdTvGsViewBackgroundsIterator(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGsViewGradientBackground")]
    public static extern void delete_OdTvGsViewGradientBackground(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGsViewId")]
    public static extern void delete_OdTvGsViewId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGsViewImageBackground")]
    public static extern void delete_OdTvGsViewImageBackground(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGsViewSolidBackground")]
    public static extern void delete_OdTvGsViewSolidBackground(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvGsView_ViewportObjectInfo")]
    public static extern void delete_OdTvGsView_ViewportObjectInfo(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvHatchPatternDef")]
    public static extern void delete_OdTvHatchPatternDef(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvHatchPatternLineDef")]
    public static extern void delete_OdTvHatchPatternLineDef(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvId")]
    public static extern void delete_OdTvId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvIfcAppendParams")]
    public static extern void delete_OdTvIfcAppendParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvIfcImportParams")]
    public static extern void delete_OdTvIfcImportParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvImportPropertiesLoader")]
    public static extern void delete_OdTvImportPropertiesLoader(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvInfiniteLineData")]
    public static extern void delete_OdTvInfiniteLineData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvInsert")]
    public static extern void delete_OdTvInsert(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvInsertData")]
    public static extern void delete_OdTvInsertData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvIterator")]
    public static extern void delete_OdTvIterator(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLayer")]
    public static extern void delete_OdTvLayer(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLayerDef")]
    public static extern void delete_OdTvLayerDef(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLayerDefArray")]
    public static extern void delete_OdTvLayerDefArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLayerId")]
    public static extern void delete_OdTvLayerId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLayersIterator")]
    public static extern void delete_OdTvLayersIterator(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLight")]
    public static extern void delete_OdTvLight(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLightAttenuation")]
    public static extern void delete_OdTvLightAttenuation(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLimitManager")]
    public static extern void delete_OdTvLimitManager(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLineWeightDef")]
    public static extern void delete_OdTvLineWeightDef(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLinetype")]
    public static extern void delete_OdTvLinetype(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLinetypeDashElement")]
    public static extern void delete_OdTvLinetypeDashElement(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLinetypeDef")]
    public static extern void delete_OdTvLinetypeDef(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLinetypeDefArray")]
    public static extern void delete_OdTvLinetypeDefArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLinetypeElement")]
    public static extern void delete_OdTvLinetypeElement(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLinetypeElementArray")]
    public static extern void delete_OdTvLinetypeElementArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLinetypeElementPtr")]
    public static extern void delete_OdTvLinetypeElementPtr(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLinetypeId")]
    public static extern void delete_OdTvLinetypeId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLinetypeSpaceElement")]
    public static extern void delete_OdTvLinetypeSpaceElement(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLinetypesIterator")]
    public static extern void delete_OdTvLinetypesIterator(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvLinkId")]
    public static extern void delete_OdTvLinkId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvMapperDef")]
    public static extern void delete_OdTvMapperDef(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvMapperDefArray")]
    public static extern void delete_OdTvMapperDefArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvMaterial")]
    public static extern void delete_OdTvMaterial(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvMaterialColor")]
    public static extern void delete_OdTvMaterialColor(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvMaterialMap")]
    public static extern void delete_OdTvMaterialMap(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvMaterialsIterator")]
    public static extern void delete_OdTvMaterialsIterator(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvMeshData")]
    public static extern void delete_OdTvMeshData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvModel")]
    public static extern void delete_OdTvModel(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvModelId")]
    public static extern void delete_OdTvModelId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvModelsIterator")]
    public static extern void delete_OdTvModelsIterator(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvNurbsData")]
    public static extern void delete_OdTvNurbsData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvNwAppendParams")]
    public static extern void delete_OdTvNwAppendParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvNwImportParams")]
    public static extern void delete_OdTvNwImportParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvObjAppendParams")]
    public static extern void delete_OdTvObjAppendParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvObjImportParams")]
    public static extern void delete_OdTvObjImportParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvPoint2dArray")]
    public static extern void delete_OdTvPoint2dArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvPointArray")]
    public static extern void delete_OdTvPointArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvPointCloudData")]
    public static extern void delete_OdTvPointCloudData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvPointerUserData")]
    public static extern void delete_OdTvPointerUserData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvPolygonData")]
    public static extern void delete_OdTvPolygonData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvPolylineData")]
    public static extern void delete_OdTvPolylineData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvPrcAppendParams")]
    public static extern void delete_OdTvPrcAppendParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvPrcImportParams")]
    public static extern void delete_OdTvPrcImportParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvRGBColorDef")]
    public static extern void delete_OdTvRGBColorDef(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvRGBColorDefArray")]
    public static extern void delete_OdTvRGBColorDefArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvRasterImage")]
    public static extern void delete_OdTvRasterImage(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvRasterImageData")]
    public static extern void delete_OdTvRasterImageData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvRasterImageId")]
    public static extern void delete_OdTvRasterImageId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvRasterImagesIterator")]
    public static extern void delete_OdTvRasterImagesIterator(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvRcsAppendParams")]
    public static extern void delete_OdTvRcsAppendParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvRcsImportParams")]
    public static extern void delete_OdTvRcsImportParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvRcsPointCloudData")]
    public static extern void delete_OdTvRcsPointCloudData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvRegAppId")]
    public static extern void delete_OdTvRegAppId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvRegAppIdArray")]
    public static extern void delete_OdTvRegAppIdArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvRegenAbort")]
    public static extern void delete_OdTvRegenAbort(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvSelectabilityDef")]
    public static extern void delete_OdTvSelectabilityDef(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvSelectionOptions")]
    public static extern void delete_OdTvSelectionOptions(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvSelectionSet")]
    public static extern void delete_OdTvSelectionSet(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvSelectionSetIterator")]
    public static extern void delete_OdTvSelectionSetIterator(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvShellData")]
    public static extern void delete_OdTvShellData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvSphereData")]
    public static extern void delete_OdTvSphereData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvStatistic")]
    public static extern void delete_OdTvStatistic(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvStlAppendParams")]
    public static extern void delete_OdTvStlAppendParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvStlImportParams")]
    public static extern void delete_OdTvStlImportParams(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvSubGeometryId")]
    public static extern void delete_OdTvSubGeometryId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvSubItemPath")]
    public static extern void delete_OdTvSubItemPath(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvTextData")]
    public static extern void delete_OdTvTextData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvTextStyle")]
    public static extern void delete_OdTvTextStyle(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvTextStyleDef")]
    public static extern void delete_OdTvTextStyleDef(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvTextStyleId")]
    public static extern void delete_OdTvTextStyleId(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvTextStylesIterator")]
    public static extern void delete_OdTvTextStylesIterator(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvTextureMapper")]
    public static extern void delete_OdTvTextureMapper(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvTransparencyDef")]
    public static extern void delete_OdTvTransparencyDef(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvTransparencyDefArray")]
    public static extern void delete_OdTvTransparencyDefArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvUserData")]
    public static extern void delete_OdTvUserData(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvUserDataOwnedByObj")]
    public static extern void delete_OdTvUserDataOwnedByObj(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvVectorArray")]
    public static extern void delete_OdTvVectorArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvVertexPos")]
    public static extern void delete_OdTvVertexPos(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvVertexPosArray")]
    public static extern void delete_OdTvVertexPosArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvVisibilityDef")]
    public static extern void delete_OdTvVisibilityDef(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_delete_OdTvVisibilityDefArray")]
    public static extern void delete_OdTvVisibilityDefArray(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdGePoint3dVecArray__SWIG_0")]
    public static extern IntPtr new_OdGePoint3dVecArray__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdGePoint3dVecArray__SWIG_1")]
    public static extern IntPtr new_OdGePoint3dVecArray__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdGePoint3dVecArray__SWIG_2")]
    public static extern IntPtr new_OdGePoint3dVecArray__SWIG_2(int jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvBaseAppendParams")]
    public static extern IntPtr new_OdTvBaseAppendParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvBaseExportParams")]
    public static extern IntPtr new_OdTvBaseExportParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvBaseImportParams")]
    public static extern IntPtr new_OdTvBaseImportParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvBimAppendParams")]
    public static extern IntPtr new_OdTvBimAppendParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvBimImportParams")]
    public static extern IntPtr new_OdTvBimImportParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvBlockId")]
    public static extern IntPtr new_OdTvBlockId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvByteUserData__SWIG_0")]
    public static extern IntPtr new_OdTvByteUserData__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvByteUserData__SWIG_1")]
    public static extern IntPtr new_OdTvByteUserData__SWIG_1(IntPtr jarg1, uint jarg2, int jarg3, bool jarg4);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvByteUserData__SWIG_2")]
    public static extern IntPtr new_OdTvByteUserData__SWIG_2(IntPtr jarg1, uint jarg2, int jarg3);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvByteUserData__SWIG_3")]
    public static extern IntPtr new_OdTvByteUserData__SWIG_3(IntPtr jarg1, uint jarg2);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvColorDef__SWIG_0")]
    public static extern IntPtr new_OdTvColorDef__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvColorDef__SWIG_1")]
    public static extern IntPtr new_OdTvColorDef__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvColorDef__SWIG_2")]
    public static extern IntPtr new_OdTvColorDef__SWIG_2(byte jarg1, byte jarg2, byte jarg3);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvColorDef__SWIG_3")]
    public static extern IntPtr new_OdTvColorDef__SWIG_3(int jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvColorDef__SWIG_4")]
    public static extern IntPtr new_OdTvColorDef__SWIG_4(byte jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvCustomBaseImportParams")]
    public static extern IntPtr new_OdTvCustomBaseImportParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvDCPoint__SWIG_0")]
    public static extern IntPtr new_OdTvDCPoint__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvDCPoint__SWIG_1")]
    public static extern IntPtr new_OdTvDCPoint__SWIG_1(int jarg1, int jarg2);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvDCPoint__SWIG_2")]
    public static extern IntPtr new_OdTvDCPoint__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvDCRect__SWIG_0")]
    public static extern IntPtr new_OdTvDCRect__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvDCRect__SWIG_1")]
    public static extern IntPtr new_OdTvDCRect__SWIG_1(int jarg1, int jarg2, int jarg3, int jarg4);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvDCRect__SWIG_2")]
    public static extern IntPtr new_OdTvDCRect__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvDatabaseId")]
    public static extern IntPtr new_OdTvDatabaseId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvDatabaseStatistic")]
    public static extern IntPtr new_OdTvDatabaseStatistic();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvDgnAppendParams")]
    public static extern IntPtr new_OdTvDgnAppendParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvDgnImportParams")]
    public static extern IntPtr new_OdTvDgnImportParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvDwgAppendParams")]
    public static extern IntPtr new_OdTvDwgAppendParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvDwgExportParams")]
    public static extern IntPtr new_OdTvDwgExportParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvDwgImportParams")]
    public static extern IntPtr new_OdTvDwgImportParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvEntityId")]
    public static extern IntPtr new_OdTvEntityId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvEntityIdsArray__SWIG_0")]
    public static extern IntPtr new_OdTvEntityIdsArray__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvEntityIdsArray__SWIG_1")]
    public static extern IntPtr new_OdTvEntityIdsArray__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvEntityIdsArray__SWIG_2")]
    public static extern IntPtr new_OdTvEntityIdsArray__SWIG_2(int jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvExtendedView")]
    public static extern IntPtr new_OdTvExtendedView(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvFactoryId")]
    public static extern IntPtr new_OdTvFactoryId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvFilerFeedbackForChooseObject__SWIG_0")]
    public static extern IntPtr new_OdTvFilerFeedbackForChooseObject__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvFilerFeedbackForChooseObject__SWIG_1")]
    public static extern IntPtr new_OdTvFilerFeedbackForChooseObject__SWIG_1(string jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvFilerFeedbackItemForChoose__SWIG_0")]
    public static extern IntPtr new_OdTvFilerFeedbackItemForChoose__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvFilerFeedbackItemForChoose__SWIG_1")]
    public static extern IntPtr new_OdTvFilerFeedbackItemForChoose__SWIG_1(string jarg1, bool jarg2);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvFilerFeedbackItemForChoose__SWIG_2")]
    public static extern IntPtr new_OdTvFilerFeedbackItemForChoose__SWIG_2(string jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvFilerTimeProfiling")]
    public static extern IntPtr new_OdTvFilerTimeProfiling();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvGeometryDataId")]
    public static extern IntPtr new_OdTvGeometryDataId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvGeometryDataIdsArray__SWIG_0")]
    public static extern IntPtr new_OdTvGeometryDataIdsArray__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvGeometryDataIdsArray__SWIG_1")]
    public static extern IntPtr new_OdTvGeometryDataIdsArray__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvGeometryDataIdsArray__SWIG_2")]
    public static extern IntPtr new_OdTvGeometryDataIdsArray__SWIG_2(int jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvGeometryStatistic")]
    public static extern IntPtr new_OdTvGeometryStatistic();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvGsDeviceId")]
    public static extern IntPtr new_OdTvGsDeviceId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvGsViewBackgroundId")]
    public static extern IntPtr new_OdTvGsViewBackgroundId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvGsViewId")]
    public static extern IntPtr new_OdTvGsViewId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvGsView_ViewportObjectInfo")]
    public static extern IntPtr new_OdTvGsView_ViewportObjectInfo();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvHatchPatternDef__SWIG_0")]
    public static extern IntPtr new_OdTvHatchPatternDef__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvHatchPatternDef__SWIG_1")]
    public static extern IntPtr new_OdTvHatchPatternDef__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvHatchPatternLineDef__SWIG_0")]
    public static extern IntPtr new_OdTvHatchPatternLineDef__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvHatchPatternLineDef__SWIG_1")]
    public static extern IntPtr new_OdTvHatchPatternLineDef__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvId")]
    public static extern IntPtr new_OdTvId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvIfcAppendParams")]
    public static extern IntPtr new_OdTvIfcAppendParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvIfcImportParams")]
    public static extern IntPtr new_OdTvIfcImportParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvIterator")]
    public static extern IntPtr new_OdTvIterator();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLayerDef__SWIG_0")]
    public static extern IntPtr new_OdTvLayerDef__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLayerDef__SWIG_1")]
    public static extern IntPtr new_OdTvLayerDef__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLayerDef__SWIG_2")]
    public static extern IntPtr new_OdTvLayerDef__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLightAttenuation__SWIG_0")]
    public static extern IntPtr new_OdTvLightAttenuation__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLightAttenuation__SWIG_1")]
    public static extern IntPtr new_OdTvLightAttenuation__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLineWeightDef__SWIG_0")]
    public static extern IntPtr new_OdTvLineWeightDef__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLineWeightDef__SWIG_1")]
    public static extern IntPtr new_OdTvLineWeightDef__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLineWeightDef__SWIG_2")]
    public static extern IntPtr new_OdTvLineWeightDef__SWIG_2(byte jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLineWeightDef__SWIG_3")]
    public static extern IntPtr new_OdTvLineWeightDef__SWIG_3(int jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLinetypeDef__SWIG_0")]
    public static extern IntPtr new_OdTvLinetypeDef__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLinetypeDef__SWIG_1")]
    public static extern IntPtr new_OdTvLinetypeDef__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLinetypeDef__SWIG_2")]
    public static extern IntPtr new_OdTvLinetypeDef__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLinetypeDef__SWIG_3")]
    public static extern IntPtr new_OdTvLinetypeDef__SWIG_3(int jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLinetypeDef__SWIG_4")]
    public static extern IntPtr new_OdTvLinetypeDef__SWIG_4(int jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvLinkId")]
    public static extern IntPtr new_OdTvLinkId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvMaterialColor__SWIG_0")]
    public static extern IntPtr new_OdTvMaterialColor__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvMaterialColor__SWIG_1")]
    public static extern IntPtr new_OdTvMaterialColor__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvMaterialMap")]
    public static extern IntPtr new_OdTvMaterialMap();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvModelId")]
    public static extern IntPtr new_OdTvModelId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvNwAppendParams")]
    public static extern IntPtr new_OdTvNwAppendParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvNwImportParams")]
    public static extern IntPtr new_OdTvNwImportParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvObjAppendParams")]
    public static extern IntPtr new_OdTvObjAppendParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvPointerUserData__SWIG_0")]
    public static extern IntPtr new_OdTvPointerUserData__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvPointerUserData__SWIG_1")]
    public static extern IntPtr new_OdTvPointerUserData__SWIG_1(IntPtr jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvPrcAppendParams")]
    public static extern IntPtr new_OdTvPrcAppendParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvPrcImportParams")]
    public static extern IntPtr new_OdTvPrcImportParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvRGBColorDef__SWIG_0")]
    public static extern IntPtr new_OdTvRGBColorDef__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvRGBColorDef__SWIG_1")]
    public static extern IntPtr new_OdTvRGBColorDef__SWIG_1(byte jarg1, byte jarg2, byte jarg3);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvRGBColorDef__SWIG_2")]
    public static extern IntPtr new_OdTvRGBColorDef__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvRasterImageId")]
    public static extern IntPtr new_OdTvRasterImageId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvRcsAppendParams")]
    public static extern IntPtr new_OdTvRcsAppendParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvRcsImportParams")]
    public static extern IntPtr new_OdTvRcsImportParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvRegAppId")]
    public static extern IntPtr new_OdTvRegAppId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvStatistic")]
    public static extern IntPtr new_OdTvStatistic();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvStlAppendParams")]
    public static extern IntPtr new_OdTvStlAppendParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvStlImportParams")]
    public static extern IntPtr new_OdTvStlImportParams();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvSubGeometryId__SWIG_0")]
    public static extern IntPtr new_OdTvSubGeometryId__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvSubGeometryId__SWIG_1")]
    public static extern IntPtr new_OdTvSubGeometryId__SWIG_1(int jarg1, IntPtr jarg2);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvSubItemPath__SWIG_0")]
    public static extern IntPtr new_OdTvSubItemPath__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvSubItemPath__SWIG_1")]
    public static extern IntPtr new_OdTvSubItemPath__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvTextStyleDef__SWIG_0")]
    public static extern IntPtr new_OdTvTextStyleDef__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvTextStyleDef__SWIG_1")]
    public static extern IntPtr new_OdTvTextStyleDef__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvTextStyleDef__SWIG_2")]
    public static extern IntPtr new_OdTvTextStyleDef__SWIG_2(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvTextStyleId")]
    public static extern IntPtr new_OdTvTextStyleId();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvTextureMapper__SWIG_0")]
    public static extern IntPtr new_OdTvTextureMapper__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvTextureMapper__SWIG_1")]
    public static extern IntPtr new_OdTvTextureMapper__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvTransparencyDef__SWIG_0")]
    public static extern IntPtr new_OdTvTransparencyDef__SWIG_0();

    [DllImport("TV", EntryPoint="CSharp_new_OdTvTransparencyDef__SWIG_1")]
    public static extern IntPtr new_OdTvTransparencyDef__SWIG_1(HandleRef jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvTransparencyDef__SWIG_2")]
    public static extern IntPtr new_OdTvTransparencyDef__SWIG_2(int jarg1);

    [DllImport("TV", EntryPoint="CSharp_new_OdTvTransparencyDef__SWIG_3")]
    public static extern IntPtr new_OdTvTransparencyDef__SWIG_3(double jarg1);
}

}
