/*
 * Wraps a COM control as a Windows Forms control. Each property and method checks that the
 * control's dispatch interface has been obtained, then forwards the call with the same arguments
 * and returns the control's result unchanged. The interface field is normally filled by
 * AttachInterfaces while AxHost creates the control. If creation throws, CreateHandle fills it
 * with a Craft5.Craft5Control instead. Until the field is set, every member except BackColor
 * throws InvalidActiveXStateException. CreateSink and DetachSink connect and release an event
 * multicaster on the control's event interface, holding the connection in a cookie field between
 * the two calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Axg_cr5gen4Lib
{
    /// <summary>
    /// The class id here and the string handed to the AxHost base constructor name the same COM
    /// class, and AxHost creates the control from that id, so the two must always be changed
    /// together.
    /// </summary>
    [AxHost.ClsidAttribute("{3efacea4-2f08-481e-943f-1ac7df28a046}")]
    [DesignTimeVisible(true)]
    public class Axg_cr5gen4 : AxHost
    {
        /// <summary>
        /// Creating this object does not attach the underlying control. ocx stays null until AxHost
        /// calls AttachInterfaces once the control has been created (or CreateHandle hands over the
        /// stand-in), and every member below throws InvalidActiveXStateException before then.
        /// </summary>
        public Axg_cr5gen4() : base("3efacea4-2f08-481e-943f-1ac7df28a046")
        {
            // Hooks the AboutBox method below into AxHost's About box command. Because AboutBox
            // throws when ocx is null, choosing About before the control is attached raises
            // InvalidActiveXStateException rather than doing nothing.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        /// Set in AttachInterfaces, or in CreateHandle. All members check it against null before
        /// use, because AxHost may call them before the control exists or after attaching has failed.
        /// </summary>
        private g_cr5gen4Lib._Dg_cr5gen4 ocx = null;

        /// <summary>
        /// Created in CreateSink with a reference back to this wrapper, it receives the control's
        /// event calls through the connection point. It stays null if CreateSink never ran or
        /// failed before the assignment.
        /// </summary>
        private Axg_cr5gen4EventMulticaster eventMulticaster = null;
        /// <summary>
        /// Holds the event connection made in CreateSink, which DetachSink later disconnects. It is
        /// null until the ConnectionPointCookie constructor succeeds.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Dispatch ids 1 and 2 are the control's own property ids. Hidden serialization keeps the
        /// designer from writing this value into generated code, since reading it needs a live
        /// control and throws before attach.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short ClientBorder
        {
            get
            {
                // The getter and setter pass different invoke kinds, so the exception tells
                // whether a read or a write was tried without a control.
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("ClientBorder", AxHost.ActiveXInvokeKind.PropertyGet); }
                return ocx.ClientBorder;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("ClientBorder", AxHost.ActiveXInvokeKind.PropertySet); }
                // The short goes to the control as given; no range check or caching happens here,
                // so a set made before attach cannot be remembered and throws instead.
                ocx.ClientBorder = value;
            }
        }

        /// <summary>
        /// Same pattern as ClientBorder: the value is read and written directly on the control on
        /// every access and is never stored in this wrapper.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short StaticBorder
        {
            get
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("StaticBorder", AxHost.ActiveXInvokeKind.PropertyGet); }
                return ocx.StaticBorder;
            }
            set
            {
                if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("StaticBorder", AxHost.ActiveXInvokeKind.PropertySet); }
                ocx.StaticBorder = value;
            }
        }

        /// <summary>
        /// -501 is the standard OLE stock BackColor dispatch id. The ComAliasName marks the COM
        /// side as an unsigned OLE color, which is why the value is converted in both directions
        /// below.
        /// </summary>
        [DispId(-501)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
        [ComAliasName("System.UInt32")]
        public override Color BackColor
        {
            get
            {
                // Unlike every other member, BackColor never throws when ocx is null; the getter
                // falls back to the color held by the base Control. PropsValid must also hold, so
                // while AxHost reports its properties as not yet valid, the base value is returned
                // even with a control attached.
                if (ocx != null && PropsValid())
                    return AxHost.GetColorFromOleColor(ocx.BackColor);
                else
                    return base.BackColor;
            }
            set
            {
                // Storing in base first keeps the color when no control is attached yet, so the
                // getter still reports it. With a control attached, the value is also converted
                // and pushed: Color.Red becomes OLE color 0x000000FF, with red in the lowest byte.
                base.BackColor = value;
                if (ocx != null)
                    ocx.BackColor = AxHost.GetOleColorFromColor(value);
            }
        }

        public virtual void AboutBox()
        {
            // Reached through the About box delegate registered in the constructor as well as by
            // direct calls.
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.AboutBox();
        }

        public virtual void AddPoint(double x, double y)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("AddPoint", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.AddPoint(x, y);
        }

        public virtual void EntryShape()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("EntryShape", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.EntryShape();
        }

        /// <summary>
        /// The short returned by the control is handed back unchanged. This wrapper gives those
        /// values no meaning, so callers must read them by the control's own conventions.
        /// </summary>
        public virtual short LoadFile(string lpFilename)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("LoadFile", AxHost.ActiveXInvokeKind.MethodInvoke); }
            short returnValue = this.ocx.LoadFile(lpFilename);
            return returnValue;
        }

        /// <summary>
        /// Like LoadFile, the file name goes to the control unchanged and its short result is
        /// returned as is; a null string is passed through, not rejected here.
        /// </summary>
        public virtual short SaveFile(string lpFilename)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SaveFile", AxHost.ActiveXInvokeKind.MethodInvoke); }
            short returnValue = this.ocx.SaveFile(lpFilename);
            return returnValue;
        }

        public virtual void CreateLine()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateLine", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateLine();
        }

        public virtual void UpdateView()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("UpdateView", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.UpdateView();
        }

        /// <summary>
        /// All five values, including the short bAutoSize flag, are forwarded exactly as given.
        /// Nothing is converted, so a yes/no flag must be passed as a short.
        /// </summary>
        public virtual void SetPaperInfo(short nType, short bAutoSize, double edgeSize, double xSize, double ySize)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetPaperInfo", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetPaperInfo(nType, bAutoSize, edgeSize, xSize, ySize);
        }

        public virtual void SetDefaultLineType()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetDefaultLineType", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetDefaultLineType();
        }

        public virtual void InitLineType()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("InitLineType", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.InitLineType();
        }

        /// <summary>
        /// The layer number and both names go to the control in one call; nothing here checks num
        /// against any count of layers.
        /// </summary>
        public virtual void SetLayerName(short num, string lpName, string lpExportName)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetLayerName", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetLayerName(num, lpName, lpExportName);
        }

        public virtual void SetPropScale(short scale)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetPropScale", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetPropScale(scale);
        }

        public virtual void SetPropLineType(short lineType)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetPropLineType", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetPropLineType(lineType);
        }

        public virtual void SetPropLayer(short layer)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetPropLayer", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetPropLayer(layer);
        }

        public virtual void SetPropGroup(short group)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetPropGroup", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetPropGroup(group);
        }

        /// <summary>
        /// This call and the arc and ellipse calls below forward their doubles in the declared
        /// order. Swapping two arguments still compiles but changes what the control receives.
        /// </summary>
        public virtual void CreateCircle(double ox, double oy, double rad)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateCircle", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateCircle(ox, oy, rad);
        }

        public virtual void CreateArc(double ox, double oy, double rad, double angle1, double angle2)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateArc", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateArc(ox, oy, rad, angle1, angle2);
        }

        public virtual void CreateEllipseCs(double ox, double oy, double angle0, double lenghA, double lenghB)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateEllipseCs", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateEllipseCs(ox, oy, angle0, lenghA, lenghB);
        }

        public virtual void CreateEllipseOp(double ox, double oy, double angle0, double angleS, double angleE, double lengthA, double lengthB)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateEllipseOp", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateEllipseOp(ox, oy, angle0, angleS, angleE, lengthA, lengthB);
        }

        public virtual void CreateSplineSc()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateSplineSc", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateSplineSc();
        }

        public virtual void CreateSplineOp()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateSplineOp", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateSplineOp();
        }

        /// <summary>
        /// nPtnID is forwarded as a short; its meaning and range are decided by the control, not
        /// here.
        /// </summary>
        public virtual void CreateCrossHatch(short nPtnID, double width1, double width2, double angle)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateCrossHatch", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateCrossHatch(nPtnID, width1, width2, angle);
        }

        public virtual void CreatePatternHatch(string lpPathName)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreatePatternHatch", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreatePatternHatch(lpPathName);
        }

        public virtual void CreateArrow(string lpText, double textWd, double textHt, double textBk)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateArrow", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateArrow(lpText, textWd, textHt, textBk);
        }

        /// <summary>
        /// The eight doubles are four x, y pairs in the order left top, right top, left bottom,
        /// right bottom, followed by unit and digit. All are passed on in that order.
        /// </summary>
        public virtual void CreateSizeLine(double leftTopX, double leftTopY, double rightTopX, double rightTopY, double leftBottomX, double leftBottomY,
            double rightBottomX, double rightBottomY, short unit, short digit)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateSizeLine", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateSizeLine(leftTopX, leftTopY, rightTopX, rightTopY, leftBottomX, leftBottomY, rightBottomX, rightBottomY, unit, digit);
        }

        public virtual void SetCoordSpacifyOnthePaper()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetCoordSpacifyOnthePaper", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetCoordSpacifyOnthePaper();
        }

        /// <summary>
        /// bMeter travels as a short flag, and the two paper and two field values go through
        /// untouched.
        /// </summary>
        public virtual void SetCoordSpacifyRealscale(short bMeter, double paperOriX, double paperOriY, double fieldX, double fieldY)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetCoordSpacifyRealscale", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetCoordSpacifyRealscale(bMeter, paperOriX, paperOriY, fieldX, fieldY);
        }

        /// <summary>
        /// The short result comes straight from the control. Colors travel as raw ints, not Color,
        /// so no OLE color conversion happens here as it does for BackColor.
        /// </summary>
        public virtual short AddLineType(string lpName, short nStyle, short width, int color1, int color2)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("AddLineType", AxHost.ActiveXInvokeKind.MethodInvoke); }
            short returnValue = this.ocx.AddLineType(lpName, nStyle, width, color1, color2);
            return returnValue;
        }

        public virtual void CreateText(string lpText, double x, double y, double width, double hight, double blank, double angle, short position)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateText", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateText(lpText, x, y, width, hight, blank, angle, position);
        }

        public virtual void Initialize()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("Initialize", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.Initialize();
        }

        /// <summary>
        /// QueryShape, PreQueryShape and EndQueryShape each hand lpVariantShape to the control by
        /// reference, so whatever the control writes into it reaches the caller's variable. The
        /// wrapper neither keeps that value between calls nor enforces any order among the three.
        /// </summary>
        public virtual short QueryShape(int index, ref int lpVariantShape)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("QueryShape", AxHost.ActiveXInvokeKind.MethodInvoke); }
            short returnValue = this.ocx.QueryShape(index, ref lpVariantShape);
            return returnValue;
        }

        public virtual void EndQueryShape(ref int lpVariantShape)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("EndQueryShape", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.EndQueryShape(ref lpVariantShape);
        }

        /// <summary>
        /// Returns two things: the int result and whatever the control leaves in lpVariantShape.
        /// </summary>
        public virtual int PreQueryShape(ref int lpVariantShape, short nShapeType, string lpLayerName)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("PreQueryShape", AxHost.ActiveXInvokeKind.MethodInvoke); }
            int returnValue = this.ocx.PreQueryShape(ref lpVariantShape, nShapeType, lpLayerName);
            return returnValue;
        }

        /// <summary>
        /// One call yields two results: the returned string and nItemCount, written back through
        /// the reference.
        /// </summary>
        public virtual string GetLayerInfo(short nLayerNum, ref int nItemCount)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("GetLayerInfo", AxHost.ActiveXInvokeKind.MethodInvoke); }
            string returnValue = this.ocx.GetLayerInfo(nLayerNum, ref nItemCount);
            return returnValue;
        }

        public virtual void SetSizeLineExt(short arrowPos, short autoText, string lpText, short textPosAuto, double textPosX, short textPosY)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetSizeLineExt", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetSizeLineExt(arrowPos, autoText, lpText, textPosAuto, textPosX, textPosY);
        }

        public virtual void SetDependLinetypeId(short layer, short lineType)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetDependLinetypeId", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetDependLinetypeId(layer, lineType);
        }

        /// <summary>
        /// The first ten arguments have the same order and meaning of position as in
        /// CreateSizeLine; the six extra values follow them unchanged.
        /// </summary>
        public virtual void CreateSizeLine2(double leftTopX, double leftTopY, double rightTopX, double rightTopY, double leftBottomX, double leftBottomY,
            double rightBottomX, double rightBottomY, short unit, short digit, short nKind, double dSubExt, double dSubBlk, double dLength, double dSizeExt, double dFSize)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateSizeLine2", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateSizeLine2(leftTopX, leftTopY, rightTopX, rightTopY, leftBottomX, leftBottomY, rightBottomX, rightBottomY, unit, digit, nKind, dSubExt, dSubBlk, dLength, dSizeExt, dFSize);
        }

        public virtual void SetUseColorType(short nColorType)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetUseColorType", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetUseColorType(nColorType);
        }

        public virtual void CreateArrow2(string lpText, double textWd, double textHt, double textBk, double dLength)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateArrow2", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateArrow2(lpText, textWd, textHt, textBk, dLength);
        }

        /// <summary>
        /// Both origin getters return the control's double directly. X and Y are separate calls, so
        /// they are read at different moments.
        /// </summary>
        public virtual double GetFieldOrignX()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("GetFieldOrignX", AxHost.ActiveXInvokeKind.MethodInvoke); }
            double returnValue = this.ocx.GetFieldOrignX();
            return returnValue;
        }

        public virtual double GetFieldOrignY()
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("GetFieldOrignY", AxHost.ActiveXInvokeKind.MethodInvoke); }
            double returnValue = this.ocx.GetFieldOrignY();
            return returnValue;
        }

        /// <summary>
        /// paperType and orient are forwarded as shorts.
        /// </summary>
        public virtual void Print(short paperType, short orient)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("Print", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.Print(paperType, orient);
        }

        public virtual short FileOpen(string pathname)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("FileOpen", AxHost.ActiveXInvokeKind.MethodInvoke); }
            short returnValue = this.ocx.FileOpen(pathname);
            return returnValue;
        }

        /// <summary>
        /// The fill color is a raw int passed without any Color conversion.
        /// </summary>
        public virtual void SetFillColor(int fillcolor)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetFillColor", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetFillColor(fillcolor);
        }

        public virtual void CreateImageObj(string pathname)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateImageObj", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateImageObj(pathname);
        }

        /// <summary>
        /// The bounds are passed in the order left, right, bottom, top, which differs from the
        /// left, top, right, bottom order of System.Drawing rectangles.
        /// </summary>
        public virtual void CreateImageObj2(string pathname, double left, double right, double bottom, double top)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateImageObj2", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateImageObj2(pathname, left, right, bottom, top);
        }

        /// <summary>
        /// bOn is an int flag forwarded as given.
        /// </summary>
        public virtual void SetMouseWheel(int bOn)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetMouseWheel", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetMouseWheel(bOn);
        }

        public virtual void SetSenSyakudo(double d1, double d2, double d3, double d4)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetSenSyakudo", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetSenSyakudo(d1, d2, d3, d4);
        }

        public virtual void SetDXFColorKind(short nKind)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("SetDXFColorKind", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.SetDXFColorKind(nKind);
        }

        /// <summary>
        /// Takes the same leading five arguments as CreateArrow2, plus three more at the end, and
        /// forwards all eight in declared order.
        /// </summary>
        public virtual void CreateArrow3(string lpText, double textWd, double textHt, double textBk, double dLength, short nArrows, short nYobi, double dYobi)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("CreateArrow3", AxHost.ActiveXInvokeKind.MethodInvoke); }
            ocx.CreateArrow3(lpText, textWd, textHt, textBk, dLength, nArrows, nYobi, dYobi);
        }

        /// <summary>
        /// segment_len is a single double passed by reference, so the control can read it and write
        /// a value back into the caller's variable.
        /// </summary>
        public virtual short AddLineType2(string lpName, short nStyle, short width, double width2, int color1, int color2, short segment, ref double segment_len)
        {
            if (this.ocx == null) { throw new AxHost.InvalidActiveXStateException("AddLineType2", AxHost.ActiveXInvokeKind.MethodInvoke); }
            short returnValue = this.ocx.AddLineType2(lpName, nStyle, width, width2, color1, color2, segment, ref segment_len);
            return returnValue;
        }

        protected override void CreateSink()
        {
            try
            {
                // The multicaster is given this wrapper so that events arriving from the control
                // can be raised on it.
                eventMulticaster = new Axg_cr5gen4EventMulticaster(this);
                // Connects the multicaster to the control's connection point for the
                // _Dg_cr5gen4Events interface. If the connection cannot be made, the exception is
                // caught, cookie stays unset, and no control events are delivered.
                cookie = new AxHost.ConnectionPointCookie(this.ocx, eventMulticaster, typeof(g_cr5gen4Lib._Dg_cr5gen4Events));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // If CreateSink failed, cookie is null and this call throws. The catch absorbs
                // that, along with any failure inside Disconnect, so detaching never raises.
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Where the ActiveX cannot be created (no COM, as under Mono, or the control is not
        /// registered), the Craft5 stand-in takes its place.
        /// </summary>
        protected override void CreateHandle()
        {
            try
            {
                // base.CreateHandle creates the window and the COM control; AxHost calls
                // AttachInterfaces during that work, which is how ocx is normally set.
                base.CreateHandle();
            }
            catch (Exception)
            {
                // Checking for null first keeps a control already obtained by AttachInterfaces
                // before the failure. Only when none was obtained is a Craft5.Craft5Control
                // created; it must implement the same interface to be assignable here.
                if (ocx == null)
                    ocx = new Craft5.Craft5Control();
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the created COM object. If that object does not support the
                // dispatch interface, the cast throws and the exception is caught. ocx then keeps
                // its earlier value, so the forwarding members go on throwing
                // InvalidActiveXStateException.
                ocx = (g_cr5gen4Lib._Dg_cr5gen4)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }
}
