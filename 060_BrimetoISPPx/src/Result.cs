/*
 * Wraps the outcome of a server operation as a data contract: an operation state plus either an
 * order or an error message. The three constructors differ in which optional part they fill, and
 * none fills both, though the setters allow it afterwards. ToString builds a one-line log text
 * from the same fields, embedding the order's own ToString text.
 */
using System.Text;
using System.Runtime.Serialization;


namespace Brimeto.IS.PPx
{
    // -------------------------------------------------------------------------------------------
    //
    /// <summary>
    ///   Single element used in NitGateExecutable intercommunication.
    /// </summary>
    // 
    // -------------------------------------------------------------------------------------------
    [DataContract]
    public class Result
    {
        private Order m_Order;
        private OperationState m_OperationState;
        private string m_ErrorMessage;


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Ctor
        /// </summary>
        public Result(OperationState operationState, Order order)
        {
            m_OperationState = operationState;
            // The order is stored by reference, so later changes to it show in this result.
            m_Order = order;
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Ctor
        /// </summary>
        public Result(OperationState operationState)
            : this(operationState, (Order)null)
        {
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Ctor
        /// </summary>
        public Result(OperationState operationState, string errorMessage)
        {
            // The order stays null on this path, so such a result carries only the message.
            m_OperationState = operationState;
            m_ErrorMessage = errorMessage;
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Detailed order information.
        /// </summary>
        [DataMember]
        public Order Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// OperationState describes, whether an operation on the server failed or succeeded.
        /// </summary>
        [DataMember]
        public OperationState OperationResult
        {
            // The property is named OperationResult while the field and the ToString label say
            // OperationState; without an explicit name, the serialized member is OperationResult.
            get { return m_OperationState; }
            set { m_OperationState = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Detailed information about the error
        /// </summary>
        [DataMember]
        public string ErrorMessage
        {
            get { return m_ErrorMessage; }
            set { m_ErrorMessage = value; }
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Returns a string that represents the current result
        /// </summary>
        /// <returns>A string that represents the current result</returns>
        public override string ToString()
        {
            StringBuilder strb = new StringBuilder();
            strb.Append("Result: ");
            strb.AppendFormat("OperationState={0}", m_OperationState);
            strb.AppendFormat(", ErrorMessage={0}", m_ErrorMessage);
            // AppendFormat calls the order's ToString and writes null values as empty, so a
            // message-only result ends with ", Order=".
            strb.AppendFormat(", Order={0}", m_Order);
            return strb.ToString();
        }
    }
}
