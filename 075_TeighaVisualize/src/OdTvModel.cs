namespace Teigha.Visualize {
  using System;
  using System.Runtime.InteropServices;

/// <summary>
/// Класс модели
/// </summary>
public class OdTvModel : OdTvHandledIObject {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each P/Invoke call. The finalizer
  /// therefore cannot delete the native model while a call that received swigCPtr is still running.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock object. It serializes only the release step in Dispose, not the other native
  /// calls made through this wrapper.
  /// </summary>
  private object locker = new object();
  
  /// <summary>
  /// Hidden from editor completion. cMemoryOwn decides whether Dispose deletes the native model; a
  /// wrapper built with false only drops its pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvModel(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvModel obj) {
    // A null model maps to a zero handle. Passing null into a native call therefore sends a null
    // pointer instead of raising NullReferenceException on the managed side.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only forwards to Dispose. A wrapper that never owned the native model frees
  /// nothing here.
  /// </summary>
  ~OdTvModel() {
    Dispose();
  }

  /// <summary>
  /// Dispose can be reached from user code and from the finalizer thread. The outer checks skip the
  /// lock once the handle is already zero or not owned. The same checks are repeated inside the
  /// lock, so two callers racing on this instance cannot both reach delete_OdTvModel for the same
  /// pointer.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            // The ownership flag is cleared before the native delete, not after it. A second
            // caller that enters the lock next then sees false and does not free the same native
            // model twice.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvModel(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes every later Dispose skip the release branch. Any method called
      // afterwards passes a null pointer to native code.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    // Nothing is left for the finalizer once Dispose has run, so it is suppressed. base.Dispose is
    // still called on every path, including when this wrapper never owned the memory.
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// The values are fixed explicitly, with kBackgroundZ at -1, kMain at 0 and kDirect at 1. Code
  /// that turns this enum into an int, an index or an unsigned count gets -1 for kBackgroundZ.
  /// </summary>
  public enum Type {
    kBackgroundZ = -1,
    kMain = 0,
    kDirect = 1
  }
  
  
  /// <summary>
/// Добавляет новый объект-примитив в модель. По умолчанию новый объект будет иметь все невизуализованные параметры в default состоянии (ForceFlags::kUseModel|OverridenFlags::kModel). По умолчанию офсет бесконечного объекта не задан.
/// </summary>
/// <param name="name" containerType="ref">[In] Имя добавляемого объекта.<br></br>
/// [Out] Ошибка при добавлении объекта.</param>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.
/// (На не останавливаемых устройствах код операции по добавлению примитива сохранится в аргументе rc, причина возврата пустого идентификатора в случае ошибки - является ли текущее устройство останавливаемым или нет)
/// Если rc == tvInvalidModel - в случае вызова метода от невалидной модели;
/// если rc == tvWrongEntityName - в случае если длина имени равна нулю, содержит недопустимые символы или не заканчивается символом «окончание текста» ‘/0’;
/// если rc == tvOk - операция добавления объекта прошла успешно.</returns>
public virtual OdTvEntityId appendEntity(string name, ref OdTvResult rc) {
    // rc is written by native code and carries the reason for an invalid id: tvInvalidModel,
    // tvWrongEntityName or tvOk. The returned id wrapper is built even on failure and owns its
    // native id object, which is freed on its own Dispose or finalization, separately from this
    // model wrapper.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendEntity__SWIG_0(swigCPtr, name, ref rc), true);
    // Native errors are held in SWIGPendingException instead of unwinding across the P/Invoke
    // boundary. This check rethrows them in managed code. It must stay directly after each native
    // call, or the stored error would be thrown later from some unrelated call that performs the
    // same check.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый объект-примитив в модель. По умолчанию новый объект будет иметь все невизуализованные параметры в default состоянии (ForceFlags::kUseModel|OverridenFlags::kModel). По умолчанию офсет бесконечного объекта не задан.
/// </summary>
/// <param name="name" containerType="ref">[In] Имя добавляемого объекта.</param>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.
/// (В случае ошибки при попытке добавить объект к моделе, котороая не находится в активном состоянии - вернётся невалидный идентификатор.
/// В зависимсоти от типа устройства может вернутся позитивный результат добавления графической сущности к не активной модели все же, возвращённая сущность притом будет ошибочной (с невалидным идентификатором)).</returns>
public virtual OdTvEntityId appendEntity(string name) {
    // Without rc, a failed append still returns a wrapper, holding an invalid id. The cause cannot
    // be told apart, so callers that must know why should use the rc overload.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendEntity__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый объект-примитив в модель. По умолчанию новый объект будет иметь все невизуализованные параметры в default состоянии (ForceFlags::kUseModel|OverridenFlags::kModel). По умолчанию офсет бесконечного объекта не задан.
/// </summary>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.
/// (В случае ошибки при попытке добавить объект к моделе, котороая не находится в активном состоянии - вернётся невалидный идентификатор.
/// В зависимсоти от типа устройства может вернутся позитивный результат добавления графической сущности к не активной модели все же, возвращённая сущность притом будет ошибочной (с невалидным идентификатором)).</returns>
public virtual OdTvEntityId appendEntity() {
    // No name is passed, so the name-related error tvWrongEntityName from the named overloads does
    // not arise here. A failure still comes back as an invalid id inside a non-null wrapper.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendEntity__SWIG_2(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый объект-примитив в модель.
/// </summary>
/// <param name="name" containerType="ref">[In] Имя добавляемого объекта.<br></br>
/// [Out] Ошибка при добавлении объекта.</param>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.
/// (На не останавливаемых устройствах код операции по добавлению примитива сохранится в аргументе rc, причина возврата пустого идентификатора в случае ошибки - является ли текущее устройство останавливаемым или нет)
/// Если rc == tvInvalidModel - в случае вызова метода от невалидной модели;
/// если rc == tvWrongEntityName - в случае если длина имени равна нулю, содержит недопустимые символы или не заканчивается символом «окончание текста» ‘/0’;
/// если rc == tvOk - операция добавления объекта прошла успешно.</returns>
public virtual OdTvEntityId appendViewDependentEntity(OdTvGsViewId viewId, string name, ref OdTvResult rc) {
    // The entity is tied to the view given by viewId, which is passed as its native pointer. rc
    // reports the same codes as appendEntity; the wrapper is returned whether or not the append
    // succeeded.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendViewDependentEntity__SWIG_0(swigCPtr, OdTvGsViewId.getCPtr(viewId), name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый объект-примитив в модель.
/// </summary>
/// <param name="name" containerType="ref">[In] Имя добавляемого объекта.</param>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.
/// (В случае ошибки при попытке добавить объект к моделе, котороая не находится в активном состоянии - вернётся невалидный идентификатор.
/// В зависимсоти от типа устройства может вернутся позитивный результат добавления графической сущности к не активной модели все же, возвращённая сущность притом будет ошибочной (с невалидным идентификатором)).</returns>
public virtual OdTvEntityId appendViewDependentEntity(OdTvGsViewId viewId, string name) {
    // Like the rc overload, but a failure shows only as an invalid id in the returned wrapper.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendViewDependentEntity__SWIG_1(swigCPtr, OdTvGsViewId.getCPtr(viewId), name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый объект-примитив в модель.
/// </summary>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.
/// (В случае ошибки при попытке добавить объект к моделе, котороая не находится в активном состоянии - вернётся невалидный идентификатор.
/// В зависимсоти от типа устройства может вернутся позитивный результат добавления графической сущности к не активной модели все же, возвращённая сущность притом будет ошибочной (с невалидным идентификатором)).</returns>
public virtual OdTvEntityId appendViewDependentEntity(OdTvGsViewId viewId) {
    // View-bound entity without a name. Check the returned id for validity, since no result code
    // is available.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendViewDependentEntity__SWIG_2(swigCPtr, OdTvGsViewId.getCPtr(viewId)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый объект-вставку в модель. По умолчанию новый объект будет иметь все невизуализованные параметры в default состоянии (ForceFlags::kUseModel|OverridenFlags::kModel).
/// </summary>
/// <param name="blockId" containerType="ref">[In] Идентификатор добавляемого блока. Должен быть действительным. Не должен идентифицировать родительский блок (не создавать цикл).<br></br>
/// [Out] Ошибка при добавлении объекта.</param>
/// <param name="name">Имя добавляемого объекта.</param>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.
/// (На не останавливаемых устройствах код операции по добавлению вставки сохранится в аргументе rc, причина возврата пустого идентификатора в случае ошибки - является ли текущее устройство останавливаемым или нет)
/// Если rc == tvInvalidModel - в случае вызова метода от невалидной модели;
/// если rc == tvInvalidTvId - если блок, на которую ссылается идентификатор, является bNULL или задан родительский блок;
/// если rc == tvWrongEntityName - в случае если длина имени равна нулю, содержит недопустимые символы или не заканчивается символом «окончание текста» ‘/0’;
/// если rc == tvOk - операция добавления объекта прошла успешно.</returns>
public virtual OdTvEntityId appendInsert(OdTvBlockId blockId, string name, ref OdTvResult rc) {
    // blockId must refer to a valid block and must not be a parent of the target, which would form
    // a cycle. Breaking either rule is reported in rc as tvInvalidTvId, and the returned id is
    // invalid.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendInsert__SWIG_0(swigCPtr, OdTvBlockId.getCPtr(blockId), name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый объект-вставку в модель. По умолчанию новый объект будет иметь все невизуализованные параметры в default состоянии (ForceFlags::kUseModel|OverridenFlags::kModel).
/// </summary>
/// <param name="blockId">[In] Идентификатор добавляемого блока. Должен быть действительным. Не должен идентифицировать родительский блок (не создавать цикл).</param>
/// <param name="name">Имя добавляемого объекта.</param>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.</returns>
public virtual OdTvEntityId appendInsert(OdTvBlockId blockId, string name) {
    // Same preconditions on blockId as the rc overload, but a null or cyclic block can only be
    // detected by checking the returned id.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendInsert__SWIG_1(swigCPtr, OdTvBlockId.getCPtr(blockId), name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый объект-вставку в модель. По умолчанию новый объект будет иметь все невизуализованные параметры в default состоянии (ForceFlags::kUseModel|OverridenFlags::kModel).
/// </summary>
/// <param name="blockId">[In] Идентификатор добавляемого блока. Должен быть действительным. Не должен идентифицировать родительский блок (не создавать цикл).</param>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.</returns>
public virtual OdTvEntityId appendInsert(OdTvBlockId blockId) {
    // Insert without a name. The blockId rules still apply, and failure shows only in the returned
    // id.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendInsert__SWIG_2(swigCPtr, OdTvBlockId.getCPtr(blockId)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый объект-вставку в модель.
/// </summary>
/// <param name="viewId">[In] Идентификатор вида, к которому будет привязан объект-вставка.</param>
/// <param name="blockId" containerType="ref">[In] Идентификатор добавляемого блока. Должен быть действительным. Не должен идентифицировать родительский блок (не создавать цикл).<br></br>
/// [Out] Ошибка при добавлении объекта.</param>
/// <param name="name">Имя добавляемого объекта.</param>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.
/// (На останавливаемых устройствах код операции по добавлению вставки сохранится в аргументе rc, причина возврата пустого идентификатора в случае ошибки - является ли текущее устройство останавливаемым или нет)
/// Если rc == tvInvalidModel - в случае вызова метода от невалидной модели;
/// если rc == tvInvalidTvId - если блок, на которую ссылается идентификатор, является bNULL или задан родительский блок;
/// если rc == tvWrongEntityName - в случае если длина имени равна нулю, содержит недопустимые символы или не заканчивается символом «окончание текста» ‘/0’;
/// если rc == tvOk - операция добавления объекта прошла успешно.</returns>
public virtual OdTvEntityId appendViewDependentInsert(OdTvGsViewId viewId, OdTvBlockId blockId, string name, ref OdTvResult rc) {
    // Both viewId and blockId are passed as native pointers. rc can be tvInvalidModel,
    // tvInvalidTvId or tvWrongEntityName.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendViewDependentInsert__SWIG_0(swigCPtr, OdTvGsViewId.getCPtr(viewId), OdTvBlockId.getCPtr(blockId), name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый объект-вставку в модель.
/// </summary>
/// <param name="viewId">[In] Идентификатор вида, к которому будет привязан объект-вставка.</param>
/// <param name="blockId">[In] Идентификатор добавляемого блока. Должен быть действительным. Не должен идентифицировать родительский блок (не создавать цикл).</param>
/// <param name="name">Имя добавляемого объекта.</param>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.</returns>
public virtual OdTvEntityId appendViewDependentInsert(OdTvGsViewId viewId, OdTvBlockId blockId, string name) {
    // View-bound insert with no rc. An invalid block or name yields an invalid id in a non-null
    // wrapper.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendViewDependentInsert__SWIG_1(swigCPtr, OdTvGsViewId.getCPtr(viewId), OdTvBlockId.getCPtr(blockId), name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый объект-вставку в модель.
/// </summary>
/// <param name="viewId">[In] Идентификатор вида, к которому будет привязан объект-вставка.</param>
/// <param name="blockId">[In] Идентификатор добавляемого блока. Должен быть действительным. Не должен идентифицировать родительский блок (не создавать цикл).</param>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.</returns>
public virtual OdTvEntityId appendViewDependentInsert(OdTvGsViewId viewId, OdTvBlockId blockId) {
    // View-bound insert with neither name nor rc. Validate the returned id.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendViewDependentInsert__SWIG_2(swigCPtr, OdTvGsViewId.getCPtr(viewId), OdTvBlockId.getCPtr(blockId)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый источник освещения в модель.
/// </summary>
/// <param name="name" containerType="ref">[In] Имя добавляемого объекта.<br></br>
/// [Out] Ошибка при добавлении объекта.</param>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.
/// (На не останавливаемых устройствах код операции по добавлению источника освещения сохранится в аргументе rc, причина возврата пустого идентификатора в случае ошибки - является ли текущее устройство останавливаемым или нет)
/// Если rc == tvInvalidModel - в случае вызова метода от невалидной модели;
/// если rc == tvWrongEntityName - в случае если длина имени равна нулю, содержит недопустимые символы или не заканчивается символом «окончание текста» ‘/0’;
/// если rc == tvOk - операция добавления объекта прошла успешно.</returns>
public virtual OdTvEntityId appendLight(string name, ref OdTvResult rc) {
    // Light entities follow the same naming rules and rc codes as appendEntity.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendLight__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый источник освещения в модель.
/// </summary>
/// <param name="name" containerType="ref">[In] Имя добавляемого объекта.</param>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.</returns>
public virtual OdTvEntityId appendLight(string name) {
    // No rc, so a failed light append shows only as an invalid id.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendLight__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет новый источник освещения в модель.
/// </summary>
/// <returns>Идентифткатор (OdTvEntityId класса) нового объекта.</returns>
public virtual OdTvEntityId appendLight() {
    // Unnamed light. The returned wrapper is never null; check the id itself.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_appendLight__SWIG_2(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Удаляет объект из модели
/// </summary>
public virtual OdTvResult removeEntity(OdTvEntityId id) {
    // Failure comes back as an OdTvResult code rather than an exception. Only a pending native
    // exception is thrown.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_removeEntity(swigCPtr, OdTvEntityId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Удаляет все объекты в модели
/// </summary>
public virtual OdTvResult clearEntities() {
    // Removes every entity in one call and reports the outcome only through the returned code.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_clearEntities(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Изменяет имя модели
/// </summary>
public virtual OdTvResult setName(string sName) {
    // Naming errors are returned as a code, not thrown. Check the result before relying on the new
    // name.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_setName(swigCPtr, sName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Имя модели.
/// </summary>
/// <param name="rc" containerType="ref">[Out] Код успешности завершения операции (возможные значения см. в описании класса OdTvResult).</param>
public virtual string getName(ref OdTvResult rc) {
    // rc tells an empty or failed read apart from a real name. The overload without rc cannot.
    string ret = TV_GlobalsPINVOKE.OdTvModel_getName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Имя модели.
/// </summary>
public virtual string getName() {
    string ret = TV_GlobalsPINVOKE.OdTvModel_getName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Задаёт экстент модели.
/// </summary>
/// <param name="ext">[In] Экстент модели.</param>
public virtual OdTvResult setExtents(Teigha.Core.OdGeExtents3d ext) {
    // The extents object is passed as a native pointer. The outcome is reported only through the
    // returned code.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_setExtents(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(ext));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Определяет габариты модели.
/// </summary>
/// <param name="ext" containerType="ref">[Out] Габариты модели.</param>
/// <param name="eType">[In] Тип вычисляемых габаритов.</param>
public virtual OdTvResult getExtents(Teigha.Core.OdGeExtents3d ext, ExtentsType eType) {
    // ext is an output argument filled in place, so the caller must pass an allocated
    // OdGeExtents3d. The return value holds only the result code. eType crosses as its int value.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_getExtents__SWIG_0(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(ext), (int)eType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Определяет габариты модели.
/// </summary>
/// <param name="ext">[Out] Габариты модели.</param>
public virtual OdTvResult getExtents(Teigha.Core.OdGeExtents3d ext) {
    // Same in-place fill of ext, using the native default extents type.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_getExtents__SWIG_1(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(ext));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Возвращает объект итератора примитивов.
/// </summary>
/// <param name="rc" containerType="ref">[Out] Код успешности завершения операции (возможные значения см. в описании класса OdTvResult).</param>
/// <returns>Итератор примитивов.</returns>
public virtual OdTvEntitiesIterator getEntitiesIterator(ref OdTvResult rc) {
    // The current MemoryTransaction is read before the native call. When one is active, the
    // transaction gets the owning wrapper and the caller gets a non-owning one over the same
    // pointer. The native iterator is then freed when the transaction ends, not when the returned
    // object is disposed, and it must not be used after that point. With no transaction, the
    // returned wrapper owns the iterator and frees it on Dispose or finalization.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __builtInRetVal_ = TV_GlobalsPINVOKE.OdTvModel_getEntitiesIterator__SWIG_0(swigCPtr, ref rc);
    OdTvEntitiesIterator __csRetVal_ = null;
    // A zero pointer from native code produces null, not a wrapper around a null pointer. Callers
    // of this method must check the result for null before use.
    if (System.IntPtr.Zero != __builtInRetVal_) {
      if (transaction != null) {
        transaction.AddObject(new OdTvEntitiesIterator(__builtInRetVal_, true));
        __csRetVal_ = new OdTvEntitiesIterator(__builtInRetVal_, false);
      }
      else {
        __csRetVal_ = new OdTvEntitiesIterator(__builtInRetVal_, true);
      }
    }
    // The pending-exception check runs only after the wrappers are built. If native code raised an
    // error, an owning wrapper may already be registered with the transaction, or left for the
    // finalizer, by the time the exception is thrown.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return __csRetVal_;
  }

  /// <summary>
/// Возвращает объект итератора примитивов.
/// </summary>
/// <returns>Итератор примитивов.</returns>
public virtual OdTvEntitiesIterator getEntitiesIterator() {
    // Same ownership split as the rc overload. An active MemoryTransaction takes the owning
    // wrapper, and the caller receives a non-owning view that is valid only until that transaction
    // ends.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __builtInRetVal_ = TV_GlobalsPINVOKE.OdTvModel_getEntitiesIterator__SWIG_1(swigCPtr);
    OdTvEntitiesIterator __csRetVal_ = null;
    // A zero pointer yields null. This overload has no rc, so a null result gives no reason for
    // the failure.
    if (System.IntPtr.Zero != __builtInRetVal_) {
      if (transaction != null) {
        transaction.AddObject(new OdTvEntitiesIterator(__builtInRetVal_, true));
        __csRetVal_ = new OdTvEntitiesIterator(__builtInRetVal_, false);
      }
      else {
        __csRetVal_ = new OdTvEntitiesIterator(__builtInRetVal_, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return __csRetVal_;
  }

  /// <summary>
/// Возвращает объект примитива по его handle.
/// </summary>
/// <param name="h">[In] Handle объекта.</param>
/// <param name="rc" containerType="ref">[Out] Код успешности завершения операции (возможные значения см. в описании класса OdTvResult).</param>
/// <returns>Объект примитива.</returns>
public virtual OdTvEntityId findEntity(ulong h, ref OdTvResult rc) {
    // h is the entity's 64-bit handle. A wrapper is always constructed, even when nothing matches,
    // so a miss shows as an invalid id and in rc, never as null.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_findEntity__SWIG_0(swigCPtr, h, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Возвращает объект примитива по его handle.
/// </summary>
/// <param name="h">[In] Handle объекта.</param>
/// <returns>Объект примитива.</returns>
public virtual OdTvEntityId findEntity(ulong h) {
    // No rc. Check the returned id for validity to detect that no entity has this handle.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvModel_findEntity__SWIG_1(swigCPtr, h), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Индикатор того, что модель была изменена. Позволяет определить, необходимо ли сохранять модель в tvfile. Если устройство не поддерживает сохранение файлов, всегда вернёт false.
/// </summary>
/// <param name="rc" containerType="ref">[Out] Код успешности завершения операции (возможные значения см. в описании класса OdTvResult).</param>
public virtual bool getNeedSaveInFile(ref OdTvResult rc) {
    // On a device that cannot save files this always returns false, so false alone does not mean
    // the model is unchanged. Check rc as well.
    bool ret = TV_GlobalsPINVOKE.OdTvModel_getNeedSaveInFile__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Индикатор того, что модель была изменена. Позволяет определить, необходимо ли сохранять модель в tvfile. Если устройство не поддерживает сохранение файлов, всегда вернёт false.
/// </summary>
public virtual bool getNeedSaveInFile() {
    bool ret = TV_GlobalsPINVOKE.OdTvModel_getNeedSaveInFile__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Изоляция объекта. Операция позволяет продемонстрировать изолированный объект при показе всех моделей. Новая изоляция, добавленная к уже существующим, работает по принципу "последнего добавления" - после выполения операции новая изоляция является "глобальной" - демонстрация всех моделей будут происходить с её учетом. Для того, чтобы отменить добавленныую изоляцию следует вызвать метод OdTvDatabase::unIsolate().
/// </summary>
/// <param name="entityId">[In] Идентификатор объекта, который необходимо изолировать.</param>
/// <param name="bPerSession">[In] Значение по умолчанию: false. По своей сути является идентификатором сессии. Значение, равное false, говорит о том, что изоляция является вечной, пока не будет вызван метод  OdTvModel::unIsolate().</param>
public virtual OdTvResult isolate(OdTvEntityId entityId, bool bPerSession) {
    // bPerSession false keeps the isolation until unIsolate is called. The newest isolation
    // becomes the one applied when all models are shown.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_isolate__SWIG_0(swigCPtr, OdTvEntityId.getCPtr(entityId), bPerSession);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Изоляция объекта. Операция позволяет продемонстрировать изолированный объект при показе всех моделей. Новая изоляция, добавленная к уже существующим, работает по принципу "последнего добавления" - после выполения операции новая изоляция является "глобальной" - демонстрация всех моделей будут происходить с её учетом. Для того, чтобы отменить добавленныую изоляцию следует вызвать метод  OdTvDatabase::unIsolate().
/// </summary>
/// <param name="entityId">[In] Идентификатор объекта, который необходимо изолировать.</param>
public virtual OdTvResult isolate(OdTvEntityId entityId) {
    // Uses the native default for bPerSession, which the description gives as false.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_isolate__SWIG_1(swigCPtr, OdTvEntityId.getCPtr(entityId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Скрытие объекта. Операция позволяет скрыть объект при показе всех моделей. Новое скрытие, добавленное к уже существующим, работает по принципу "последнего добавления" - после выполения операции новое скрытие является "глобальным" - демонстрация всех моделей будут происходить с её учетом. Для того, чтобы отменить добавленное скрытие следует вызвать метод OdTvDatabase::unIsolate().
/// </summary>
/// <param name="entityId">[In] Идентификатор объекта, который необходимо скрыть.</param>
/// <param name="bPerSession">[In] Значение по умолчанию: false. По своей сути является идентификатором сессии. Значение, равное false, говорит о том, что скрытие является вечным, пока не будет вызван метод OdTvModel::unIsolate().</param>
public virtual OdTvResult hide(OdTvEntityId entityId, bool bPerSession) {
    // Hiding follows the same last-added rule as isolate and is undone by unIsolate.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_hide__SWIG_0(swigCPtr, OdTvEntityId.getCPtr(entityId), bPerSession);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Скрытие объекта. Операция позволяет скрыть объект при показе всех моделей. Новое скрытие, добавленное к уже существующим, работает по принципу "последнего добавления" - после выполения операции новое скрытие является "глобальным" - демонстрация всех моделей будут происходить с её учетом. Для того, чтобы отменить добавленное скрытие следует вызвать метод OdTvDatabase::unIsolate().
/// </summary>
/// <param name="entityId">[In] Идентификатор объекта, который необходимо скрыть.</param>
public virtual OdTvResult hide(OdTvEntityId entityId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_hide__SWIG_1(swigCPtr, OdTvEntityId.getCPtr(entityId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Изоляция геометрии. Операция позволяет продемонстрировать изолированный объект при показе всех моделей. Новая изоляция, добавленная к уже существующим, работает по принципу "последнего добавления" - после выполения операции новая изоляция является "глобальной" - демонстрация всех моделей будут происходить с её учетом. Для того, чтобы отменить добавленныую изоляцию следует вызвать метод OdTvDatabase::unIsolate().
/// </summary>
/// <param name="geometryId">[In] Идентификатор геометрии, которую необходимо изолировать.</param>
/// <param name="bPerSession">[In] Значение по умолчанию: false. По своей сути является идентификатором сессии. Значение, равное false, говорит о том, что изоляция является вечной, пока не будет вызван  метод OdTvModel::unIsolate().</param>
public virtual OdTvResult isolate(OdTvGeometryDataId geometryId, bool bPerSession) {
    // Isolates a single geometry item instead of a whole entity. Same persistence rules as the
    // entity overload.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_isolate__SWIG_2(swigCPtr, OdTvGeometryDataId.getCPtr(geometryId), bPerSession);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Изоляция геометрии. Операция позволяет продемонстрировать изолированный объект при показе всех моделей. Новая изоляция, добавленная к уже существующим, работает по принципу "последнего добавления" - после выполения операции новая изоляция является "глобальной" - демонстрация всех моделей будут происходить с её учетом. Для того, чтобы отменить добавленныую изоляцию следует вызвать метод OdTvDatabase::unIsolate().
/// </summary>
/// <param name="geometryId">[In] Идентификатор геометрии, которую необходимо изолировать.</param>
public virtual OdTvResult isolate(OdTvGeometryDataId geometryId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_isolate__SWIG_3(swigCPtr, OdTvGeometryDataId.getCPtr(geometryId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Скрытие геометрии. Операция позволяет скрыть объект при показе всех моделей. Новое скрытие, добавленное к уже существующим, работает по принципу "последнего добавления" - после выполения операции новое скрытие является "глобальным" - демонстрация всех моделей будут происходить с её учетом. Для того, чтобы отменить добавленное скрытие следует вызвать метод OdTvDatabase::unIsolate().
/// </summary>
/// <param name="geometryId">[In] Идентификатор геометрии, которую необходимо скрыть.</param>
/// <param name="bPerSession">[In] Значение по умолчанию: false. По своей сути является идентификатором сессии. Значение, равное false, говорит о том, что скрытие является вечным, пока не будет вызван метод OdTvModel::unIsolate().</param>
public virtual OdTvResult hide(OdTvGeometryDataId geometryId, bool bPerSession) {
    // Hides a single geometry item. bPerSession false keeps it hidden until unIsolate.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_hide__SWIG_2(swigCPtr, OdTvGeometryDataId.getCPtr(geometryId), bPerSession);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Скрытие геометрии. Операция позволяет скрыть объект при показе всех моделей. Новое скрытие, добавленное к уже существующим, работает по принципу "последнего добавления" - после выполения операции новое скрытие является "глобальным" - демонстрация всех моделей будут происходить с её учетом. Для того, чтобы отменить добавленное скрытие следует вызвать метод OdTvDatabase::unIsolate().
/// </summary>
/// <param name="geometryId">[In] Идентификатор геометрии, которую необходимо скрыть.</param>
public virtual OdTvResult hide(OdTvGeometryDataId geometryId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_hide__SWIG_3(swigCPtr, OdTvGeometryDataId.getCPtr(geometryId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Отмена изоляции. Операция позволяет отменить любые добавление/скрытие объектов (например, OdTvModel::isolate(), OdTvGeometryData::isolate() и OdTvDatabase::isolateByType()).
/// </summary>
public virtual OdTvResult unIsolate() {
    // Cancels isolations and hides added on this model by all of the isolate and hide overloads
    // above.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_unIsolate(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Настройка селектабельности объекта
/// </summary>
/// <param name="selectability">[In] Структура, содержащая правила селектабельности. Имеет флаги kSelectabilityOn, kSelectabilityOff, kSelectabilityOnCurrentSubentity; имя геометрии (устанавливается методом OdTvSelectabilityDef::setAcceptableLevelName); группа объектов (устанавливается методом OdTvSelectabilityDef::setAcceptableLevelGroup); максимальное значение уровня, для которого осуществляется выбор объекта (устанавливается методом OdTvSelectabilityDef::setMaximumAcceptableLevel).</param>
public virtual OdTvResult setSelectability(OdTvSelectabilityDef selectability) {
    // The selectability definition is passed as a native pointer. Its flags and level settings
    // decide what can be picked in this model.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_setSelectability(swigCPtr, OdTvSelectabilityDef.getCPtr(selectability));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Настройка селектабельности модели.
/// </summary>
/// <param name="rc" containerType="ref">[Out] Код успешности завершения операции (возможные значения см. в описании класса OdTvResult).</param>
/// <returns>Структура, содержащая правила селектабельности. Имеет флаги kSelectabilityOn, kSelectabilityOff, kSelectabilityOnCurrentSubentity; имя геометрии (устанавливается методом OdTvSelectabilityDef::setAcceptableLevelName); группа объектов (устанавливается методом OdTvSelectabilityDef::setAcceptableLevelGroup); максимальное значение уровня, для которого осуществляется выбор объекта (устанавливается методом OdTvSelectabilityDef::setMaximumAcceptableLevel).</returns>
public virtual OdTvSelectabilityDef getSelectability(ref OdTvResult rc) {
    // Returns an owning wrapper around the selectability definition. rc tells whether the
    // definition was actually read.
    OdTvSelectabilityDef ret = new OdTvSelectabilityDef(TV_GlobalsPINVOKE.OdTvModel_getSelectability__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Настройка селектабельности модели.
/// </summary>
/// <returns>Структура, содержащая правила селектабельности. Имеет флаги kSelectabilityOn, kSelectabilityOff, kSelectabilityOnCurrentSubentity; имя геометрии (устанавливается методом OdTvSelectabilityDef::setAcceptableLevelName); группа объектов (устанавливается методом OdTvSelectabilityDef::setAcceptableLevelGroup); максимальное значение уровня, для которого осуществляется выбор объекта (устанавливается методом OdTvSelectabilityDef::setMaximumAcceptableLevel).</returns>
public virtual OdTvSelectabilityDef getSelectability() {
    OdTvSelectabilityDef ret = new OdTvSelectabilityDef(TV_GlobalsPINVOKE.OdTvModel_getSelectability__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Настройка селектабельности примитивов вставок.
/// </summary>
/// <param name="bSelectable">[In] YES/NO: разрешить селект вставок. ВАЖНО: при выборе СЖАТОЕ вставляемых примитивов селектятся без всякой возможности разбранных деталей их (СЖАТОГО) устройства.
/// <br></br>[In] YES/NO: Allow inserts selection.
/// <br></br>IMPORTANT !!! While getting COMPRESSED inserted primitives they became selected with no possibilty to go deeper into device of COMPRESSED primitives.</param>
public virtual OdTvResult setInsertsContentsSelectable(bool bSelectable) {
    // Compressed inserted primitives are selected as a whole, with no way to select their inner
    // parts.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_setInsertsContentsSelectable(swigCPtr, bSelectable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Задает модельную матрицу.
/// </summary>
/// <param name="matrix">[In] Модельная матрица преобразований. Матрица 4 x 4, в которой младшая строка всегда равна "0 0 0 1".</param>
/// <param name="bFastMode">[In] Признак использования быстрого режима преобразований.
/// true - использование в преобразованиях данных только текущей модели.
/// false - обязательный пересчет всех данных, связанных с текущей моделью.</param>
public virtual OdTvResult setModelingMatrix(Teigha.Core.OdGeMatrix3d matrix, bool bFastMode) {
    // The matrix is 4 x 4 and its bottom row must be 0 0 0 1. bFastMode true uses only this
    // model's data; false forces recalculation of all data linked to this model.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_setModelingMatrix__SWIG_0(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(matrix), bFastMode);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Задает модельную матрицу.
/// </summary>
/// <param name="matrix">[In] Модельная матрица преобразований. Матрица 4 x 4, в которой младшая строка всегда равна "0 0 0 1".</param>
public virtual OdTvResult setModelingMatrix(Teigha.Core.OdGeMatrix3d matrix) {
    // Uses the native default for bFastMode.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_setModelingMatrix__SWIG_1(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(matrix));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Получить модельную матрицу.
/// </summary>
/// <param name="bFastMode">[In] Признак использования быстрого режима преобразований.
/// true - использование в преобразованиях данных только текущей модели.
/// false - обязательный пересчет всех данных, связанных с текущей моделью.</param>
/// <param name="rc" containerType="ref">[Out] Код успешности завершения операции (возможные значения см. в описании класса OdTvResult).</param>
/// <returns>Модельная матрица.</returns>
public virtual Teigha.Core.OdGeMatrix3d getModelingMatrix(bool bFastMode, ref OdTvResult rc) {
    // bFastMode chooses between this model's own data and a full recalculation. The returned
    // matrix wrapper owns its native object.
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvModel_getModelingMatrix__SWIG_0(swigCPtr, bFastMode, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Получить модельную матрицу.
/// </summary>
/// <param name="bFastMode">[In] Признак использования быстрого режима преобразований.
/// true - использование в преобразованиях данных только текущей модели.
/// false - обязательный пересчет всех данных, связанных с текущей моделью.</param>
/// <returns>Модельная матрица.</returns>
public virtual Teigha.Core.OdGeMatrix3d getModelingMatrix(bool bFastMode) {
    // Without rc, a failed read cannot be told apart from a real matrix.
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvModel_getModelingMatrix__SWIG_1(swigCPtr, bFastMode), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Получить модельную матрицу.
/// </summary>
/// <returns>Модельная матрица.</returns>
public virtual Teigha.Core.OdGeMatrix3d getModelingMatrix() {
    // Both bFastMode and rc take native defaults.
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvModel_getModelingMatrix__SWIG_2(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Возвращает текущую статистику
/// </summary>
/// <param name="rc" containerType="ref">[Out] Код успешности завершения операции (возможные значения см. в описании класса OdTvResult).</param>
/// <returns>Возвращает структуру OdTvGeometryStatistic.
/// Замечания
/// Доступ к полям OdTvGeometryStatistic не является атомарным действием, поэтому во многопоточном доступе они могут иметь некорректные значения, если одновременно происходит добавление или удаление примитивов.</returns>
public virtual OdTvGeometryStatistic getStatistic(ref OdTvResult rc) {
    // Reading the fields of OdTvGeometryStatistic is not atomic. Values read while entities are
    // being added or removed on another thread can be inconsistent.
    OdTvGeometryStatistic ret = new OdTvGeometryStatistic(TV_GlobalsPINVOKE.OdTvModel_getStatistic__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Возвращает текущую статистику
/// </summary>
/// <returns>Возвращает структуру OdTvGeometryStatistic.
/// Замечания
/// Доступ к полям OdTvGeometryStatistic не является атомарным действием, поэтому во многопоточном доступе они могут иметь некорректные значения, если одновременно происходит добавление или удаление примитивов.</returns>
public virtual OdTvGeometryStatistic getStatistic() {
    // Same non-atomic read as the rc overload, without a result code.
    OdTvGeometryStatistic ret = new OdTvGeometryStatistic(TV_GlobalsPINVOKE.OdTvModel_getStatistic__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет в модель примитив регенерации с балансировкой частичной отрисовки вида.
/// </summary>
/// <param name="bUpdateExisting">[In] Метод возвращает tvOk, если примитив уже существует. Параметр управляет удалением уже добавленного примитива регенерации. Если bUpdateExisting = 1, то он будет удалён.</param>
public virtual OdTvResult addPartialViewIndex(bool bUpdateExisting) {
    // The call returns tvOk when the regeneration primitive already exists. bUpdateExisting true
    // removes the existing one.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_addPartialViewIndex__SWIG_0(swigCPtr, bUpdateExisting);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Добавляет в модель примитив регенерации с балансировкой частичной отрисовки вида.
/// </summary>
public virtual OdTvResult addPartialViewIndex() {
    // Uses the native default for bUpdateExisting.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_addPartialViewIndex__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult extendPartialViewIndex(OdTvEntityId id) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_extendPartialViewIndex(swigCPtr, OdTvEntityId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Проверяет наличие сущности регенерации в модели.
/// </summary>
/// <param name="bCheckExtents">[In] Если Параметр установлен в true, то поиск будет только между сущностями регенерации.</param>
/// <param name="rc" containerType="ref">[Out] Код успешности завершения операции (возможные значения см. в описании класса OdTvResult).</param>
/// <returns>Метод возвращает true в случае обнаружения сущности регенерации.</returns>
public virtual bool hasPartialViewIndex(bool bCheckExtents, ref OdTvResult rc) {
    // bCheckExtents true limits the search to regeneration entities. A false result can also mean
    // the call failed, which only rc shows.
    bool ret = TV_GlobalsPINVOKE.OdTvModel_hasPartialViewIndex__SWIG_0(swigCPtr, bCheckExtents, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Проверяет наличие сущности регенерации в модели.
/// </summary>
/// <param name="bCheckExtents">[In] Если Параметр установлен в true, то поиск будет только между сущностями регенерации.</param>
/// <returns>Метод возвращает true в случае обнаружения сущности регенерации.</returns>
public virtual bool hasPartialViewIndex(bool bCheckExtents) {
    // No rc, so false covers both "not found" and a failed check.
    bool ret = TV_GlobalsPINVOKE.OdTvModel_hasPartialViewIndex__SWIG_1(swigCPtr, bCheckExtents);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
/// Проверяет наличие сущности регенерации в модели.
/// </summary>
/// <returns>Метод возвращает true в случае обнаружения сущности регенерации.</returns>
public virtual bool hasPartialViewIndex() {
    // Both bCheckExtents and rc take native defaults.
    bool ret = TV_GlobalsPINVOKE.OdTvModel_hasPartialViewIndex__SWIG_2(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setCDATreeStorage(SWIGTYPE_p_OdTvCDATreeStorageId treeStorageId) {
    // The tree storage id is an opaque pointer type. Only its native pointer is passed, and the
    // outcome comes back as a code.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvModel_setCDATreeStorage(swigCPtr, SWIGTYPE_p_OdTvCDATreeStorageId.getCPtr(treeStorageId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_OdTvCDATreeStorageId getCDATreeStorage(ref OdTvResult rc) {
    // The returned wrapper is always constructed and owns its native object. Use rc to tell
    // whether a storage id was actually present.
    SWIGTYPE_p_OdTvCDATreeStorageId ret = new SWIGTYPE_p_OdTvCDATreeStorageId(TV_GlobalsPINVOKE.OdTvModel_getCDATreeStorage__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_OdTvCDATreeStorageId getCDATreeStorage() {
    // Always returns a non-null wrapper, even when no storage is set, and gives no result code.
    SWIGTYPE_p_OdTvCDATreeStorageId ret = new SWIGTYPE_p_OdTvCDATreeStorageId(TV_GlobalsPINVOKE.OdTvModel_getCDATreeStorage__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
