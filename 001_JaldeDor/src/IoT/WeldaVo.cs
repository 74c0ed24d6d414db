/*
 * Each platform operation becomes one blocking method here: it fills a request object and sends it
 * through one shared DefaultYcsClient, whose GetYcsResponse<T> returns the typed reply.
 * Single-shot methods return that reply unchanged and record its code and message through
 * SetLastInfo, so a caller checks first for null and then for the code string "200". Paging
 * methods reuse one request, step currentPage, append each page's rows and raise ProgramEvent
 * after every good page. The iotId-only overloads forward to the full ones with empty project,
 * product and device values, and two static helpers convert DateTime to and from the millisecond
 * stamps used in the time-range queries.
 */
using System;
using System.Collections.Generic;
using JaldeDor.IoT.Core;
using JaldeDor.IoT.Model;

namespace JaldeDor.IoT
{
    /// <summary>
    /// Wraps DefaultYcsClient with one method per platform call. Single calls return the raw
    /// response, or null when the client throws, with LastCode/LastErrorMessage set. List calls
    /// page through results and raise ProgramEvent once per page.
    /// </summary>
    public class WeldaVo
    {
        /// <summary>
        /// Created once in the constructor and shared by every call. Each method builds its own
        /// request object, so no request fields carry over from one method to the next. LastCode
        /// and LastErrorMessage, by contrast, are overwritten on each call, so read them right
        /// after the call they belong to.
        /// </summary>
        public DefaultYcsClient client;

        /// <summary>
        /// Shape of a ProgramEvent handler. The paging methods pass their own name as a string
        /// literal, for example "QueryDeviceList" or "GetGwSubDeviceState", together with a
        /// DataPage holding the counters from the reply just received.
        /// </summary>
        public delegate void ProgramEventHandler(string FunctionName, DataPage e);

        /// <summary>
        /// 程序事件
        /// </summary>
        public event ProgramEventHandler ProgramEvent;
        /// <summary>
        /// Raises ProgramEvent synchronously on the caller's thread and does nothing when there is
        /// no subscriber. The paging methods call this inside their try block, so an exception
        /// thrown by a handler is caught there and ends the paging in the same way as a failed
        /// request.
        /// </summary>
        public void OnProgramEvent(string FunctionName, DataPage e)
        {
            if (this.ProgramEvent != null)
            {
                this.ProgramEvent(FunctionName, e);
            }
        }

        /// <summary>
        /// Holds the paging counters from one reply so that a subscriber can show progress. All
        /// four values are copied from the server's reply and none is computed here. For example, a
        /// 250-row result read at 100 rows per page arrives as currentPage 1, 2 and 3, with
        /// pageSize 100, pageCount 3 and total 250 on each reply.
        /// </summary>
        public class DataPage
        {
            /// <summary>
            /// The page number the reply says it returned. Every paging loop here sends its first
            /// request with page 1.
            /// </summary>
            public int currentPage = 0;
            public int pageSize = 0;
            public int pageCount = 0;
            /// <summary>
            /// Row count across all pages, as the server reports it. The paging loops never compare
            /// this value with the number of rows they have gathered.
            /// </summary>
            public int total = 0;

            /// <summary>
            /// Copies the four counters with no validation, so zero or negative values from a reply
            /// reach the handlers unchanged.
            /// </summary>
            public DataPage(int currentPage, int pageSize, int pageCount, int total)
            {
                this.currentPage = currentPage;
                this.pageSize = pageSize;
                this.pageCount = pageCount;
                this.total = total;
            }
        }

        /// <summary>
        /// 最后错误信息
        /// </summary>
        public string LastErrorMessage = "";

        /// <summary>
        /// 最后代码
        /// </summary>
        public string LastCode = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="webServer">服务器地址</param>
        /// <param name="accessKeyId">AccessKeyID</param>
        /// <param name="accessKeySecret">AccessKeySecret</param>
        public WeldaVo(string webServer, string accessKeyId, string accessKeySecret)
        {
            // The only place the client is created. The server address and credentials stay fixed
            // for the life of this instance. Because the client field is public, callers can reach
            // the client directly for calls this class does not wrap.
            this.client = new DefaultYcsClient(webServer, accessKeyId, accessKeySecret);
        }

        /// <summary>
        /// 列出项目
        /// </summary>
        public List<Project_Data> QueryProjectList()
        {
            // The same request object is reused for every page, and only currentPage and pageSize
            // are rewritten on each pass. The method returns null when the first page fails.
            // Otherwise it returns every row gathered so far, and that list is empty when the
            // first good page has no rows.
            QueryProjectListRequest request = new QueryProjectListRequest();
            // Paging starts at page 1. After each good reply, the next page number comes from the
            // server's own currentPage plus one, not from incrementing this local counter.
            int currentPage = 1;
            List<Project_Data> list = new List<Model.Project_Data>();
            while (true)
            {
                request.currentPage = currentPage;  //当前页码,最大值两千
                // 100 rows per page here. The device list and the device-state queries ask for
                // 300.
                request.pageSize = 100;

                try
                {
                    QueryProjectListResponse response = this.client.GetYcsResponse<QueryProjectListResponse>(request);
                    // This runs before the code check, so LastCode and LastErrorMessage describe
                    // the latest page that came back. They are cleared for a 200 reply or a null
                    // reply, and set from the reply's code and message otherwise.
                    this.SetLastInfo(response);
                    if (response != null && response.code == "200")
                    {
                        QueryProjectListResponse.QueryProjectList_Data data = response.data;
                        // The four .Value reads need every counter to be present. If one is
                        // missing, InvalidOperationException is thrown, and the catch below
                        // handles it like any other failure.
                        this.OnProgramEvent("QueryProjectList", new DataPage(data.currentPage.Value, data.pageSize.Value, data.pageCount.Value, data.total.Value));
                        // Sets the next page number. With pageCount 3, the replies for pages 1, 2
                        // and 3 set currentPage to 2, 3 and 4. The check further down then stops
                        // after page 3, because 4 > 3.
                        currentPage = data.currentPage.Value + 1;
                        // An empty or missing row list ends paging at once, whatever pageCount
                        // says. If this happens on the first page, the caller gets an empty list,
                        // not null.
                        if (data.list == null || data.list.Count == 0)
                        {
                            break;
                        }

                        list.AddRange(data.list);

                        // pageCount already passed the .Value read above, so this is a plain
                        // numeric comparison. A reply with rows but a pageCount of 0 stops after
                        // the first page, because 2 > 0.
                        if (currentPage > data.pageCount)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Covers a null or non-200 reply. Rows gathered from earlier pages are
                        // returned in place of a failure, so a shortened list looks like a
                        // complete one. Only LastCode tells them apart: SetLastInfo has just set
                        // it for a non-200 reply, and left it empty for a null reply.
                        if (list.Count > 0)
                        {
                            return list;
                        }

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Shows a modal WinForms message box, so the method does not return until the
                    // user closes it. Unlike the single-shot calls, this path does not copy the
                    // exception into LastCode or LastErrorMessage; they keep whatever SetLastInfo
                    // last wrote. The same partial-result rule as above then applies.
                    System.Windows.Forms.MessageBox.Show("[ERR]QueryProjectList=" + ex.Message);
                    if (list.Count > 0)
                    {
                        return list;
                    }

                    return null;
                }
            }

            // Reached only through a break, that is after an empty page or after the last page
            // counted by pageCount.
            return list;
        }

        /// <summary>
        /// 查询项目详情
        /// </summary>
        /// <param name="projectId">项目编号</param>
        public QueryProjectResponse QueryProject(string projectId)
        {
            // Every single-shot method follows this pattern: fill the request, send it once,
            // record the outcome with SetLastInfo, and return the reply even when its code is not
            // "200". A null return comes from the catch below, or from the client if it returned
            // null itself.
            QueryProjectRequest request = new QueryProjectRequest();
            request.projectId = projectId;

            try
            {
                QueryProjectResponse response = this.client.GetYcsResponse<QueryProjectResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                // The exception is treated as a ClientException, and its ErrorMessage and
                // ErrorCode become the last error. No reply exists in this case, so the method
                // returns null.
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 创建项目
        /// </summary>
        /// <param name="projectId">项目ID,传空值由系统随机分配</param>
        /// <param name="projectName">项目名称,100字以内汉字、字母、数字</param>
        /// <param name="projectDesc">项目备注,500字以内汉字、字母、数字</param>
        /// <param name="projectIcon">图标</param>
        public CreateProjectResponse CreateProject(string projectId, string projectName, string projectDesc, string projectIcon)
        {
            // projectId is passed through even when it is empty; nothing here generates an id. The
            // name, description and icon are also assigned exactly as given, with no length or
            // character checks.
            CreateProjectRequest request = new CreateProjectRequest();
            request.projectId = projectId;
            request.projectName = projectName;
            request.projectDesc = projectDesc;
            request.projectIcon = projectIcon;

            try
            {
                CreateProjectResponse response = this.client.GetYcsResponse<CreateProjectResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 修改项目
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="projectName">项目名称,100字以内汉字、字母、数字</param>
        /// <param name="projectDesc">项目备注,500字以内汉字、字母、数字</param>
        /// <param name="projectIcon">图标</param>
        public UpdateProjectResponse UpdateProject(string projectId, string projectName, string projectDesc, string projectIcon)
        {
            // All four fields are assigned on every call. A null or empty value for a field the
            // caller did not mean to change is still put into the request as given.
            UpdateProjectRequest request = new UpdateProjectRequest();
            request.projectId = projectId;
            request.projectName = projectName;
            request.projectDesc = projectDesc;
            request.projectIcon = projectIcon;

            try
            {
                UpdateProjectResponse response = this.client.GetYcsResponse<UpdateProjectResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 删除项目
        /// </summary>
        /// <param name="projectId">项目编号</param>
        public DeleteProjectResponse DeleteProject(string projectId)
        {
            // Only the project id goes into the request. A refusal by the platform comes back as a
            // normal reply with a non-200 code; null is returned only when the client throws.
            DeleteProjectRequest request = new DeleteProjectRequest();
            request.projectId = projectId;

            try
            {
                DeleteProjectResponse response = this.client.GetYcsResponse<DeleteProjectResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 列出产品
        /// </summary>
        /// <param name="projectId">项目编号</param>
        public List<Product_Data> QueryProductList(string projectId)
        {
            // Uses the same paging loop as QueryProjectList. projectId is set once before the
            // loop, so every page filters on the same project.
            QueryProductListRequest request = new QueryProductListRequest();
            request.projectId = projectId;

            int currentPage = 1;
            List<Product_Data> list = new List<Model.Product_Data>();
            while (true)
            {
                // Only the page number changes from pass to pass. The projectId set above stays on
                // the reused request.
                request.currentPage = currentPage;  //当前页码,最大值两千
                request.pageSize = 100;

                try
                {
                    QueryProductListResponse response = this.client.GetYcsResponse<QueryProductListResponse>(request);
                    this.SetLastInfo(response);
                    if (response != null && response.code == "200")
                    {
                        QueryProductListResponse.QueryProductList_Data data = response.data;
                        this.OnProgramEvent("QueryProductList", new DataPage(data.currentPage.Value, data.pageSize.Value, data.pageCount.Value, data.total.Value));
                        currentPage = data.currentPage.Value + 1;
                        if (data.list == null || data.list.Count == 0)
                        {
                            break;
                        }

                        list.AddRange(data.list);

                        if (currentPage > data.pageCount)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (list.Count > 0)
                        {
                            return list;
                        }

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // The same blocking dialog and partial-result rule as in QueryProjectList. The
                    // literal prefix is display text only.
                    System.Windows.Forms.MessageBox.Show("[ERR]QuerProductList=" + ex.Message);
                    if (list.Count > 0)
                    {
                        return list;
                    }

                    return null;
                }
            }

            return list;
        }

        /// <summary>
        /// 项目产品详情
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        public QueryProductResponse QueryProduct(string projectId, string productId)
        {
            // Both ids are assigned as given. Unlike the device calls, products have no iotId
            // form.
            QueryProductRequest request = new QueryProductRequest();
            request.projectId = projectId;
            request.productId = productId;

            try
            {
                QueryProductResponse response = this.client.GetYcsResponse<QueryProductResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 创建产品
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品ID,传空值由系统随机分配</param>
        /// <param name="productName">产品名称,100字以内汉字、字母、数字</param>
        /// <param name="productDesc">产品备注,500字以内汉字、字母、数字</param>
        /// <param name="thingModelId">物模型编号</param>
        /// <param name="productType">节点类型</param>
        /// <param name="netType">联网方式</param>
        /// <param name="dataProtocol">数据协议</param>
        /// <param name="productIcon">产品图标</param>
        public CreateProductResponse CreateProduct(string projectId, string productId, string productName, string productDesc, string thingModelId, int productType, int netType, int dataProtocol, string productIcon)
        {
            // productType, netType and dataProtocol are plain ints passed straight through. Their
            // meanings, listed in the parameter notes, are not checked here, and productId is
            // passed through even when empty.
            CreateProductRequest request = new CreateProductRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.productName = productName;
            request.productDesc = productDesc;
            request.thingModelId = thingModelId;
            request.productIcon = productIcon;
            request.productType = productType;
            request.netType = netType;
            request.dataProtocol = dataProtocol;

            try
            {
                CreateProductResponse response = this.client.GetYcsResponse<CreateProductResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 修改产品
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品ID,传空值由系统随机分配</param>
        /// <param name="productName">产品名称,100字以内汉字、字母、数字</param>
        /// <param name="productDesc">产品备注,500字以内汉字、字母、数字</param>
        /// <param name="thingModelId">物模型编号</param>
        /// <param name="productType">节点类型</param>
        /// <param name="netType">联网方式</param>
        /// <param name="dataProtocol">数据协议</param>
        /// <param name="productIcon">产品图标</param>
        public UpdateProductResponse UpdateProduct(string projectId, string productId, string productName, string productDesc, string thingModelId, string productIcon, int productType, int netType, int dataProtocol)
        {
            // The parameter order differs from CreateProduct: productIcon comes before the three
            // ints here. A call copied from create to update therefore needs its arguments
            // reordered; otherwise the strings or ints will not match their types.
            UpdateProductRequest request = new UpdateProductRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.productName = productName;
            request.productDesc = productDesc;
            request.thingModelId = thingModelId;
            request.productType = productType;
            request.netType = netType;
            request.dataProtocol = dataProtocol;
            request.productIcon = productIcon;
            try
            {
                UpdateProductResponse response = this.client.GetYcsResponse<UpdateProductResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 删除产品
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        public DeleteProductResponse DeleteProduct(string projectId, string productId)
        {
            // Only the project and product ids go into the request. The outcome handling is the
            // same as the other single-shot calls.
            DeleteProductRequest request = new DeleteProductRequest();
            request.projectId = projectId;
            request.productId = productId;

            try
            {
                DeleteProductResponse response = this.client.GetYcsResponse<DeleteProductResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 设备列表清单
        /// </summary>
        /// <param name="projectId">项目标识</param>
        /// <param name="productId">产品编号:空字符进行全部查询.</param>
        public List<Device_Data> QueryDeviceList(string projectId, string productId = "")
        {
            // Pages through devices 300 at a time, with the same null-on-first-failure and
            // partial-result rules as QueryProjectList. projectId is always assigned; productId is
            // assigned only when it is non-empty.
            QueryDeviceListRequest request = new QueryDeviceListRequest();
            int currentPage = 1;

            request.projectId = projectId;
            // Length is read directly, so callers pass "" rather than null to mean every product.
            // With "", the request's productId is left as the request type initialises it.
            if (productId.Length > 0)
            {
                request.productId = productId;
            }

            List<Device_Data> list = new List<Model.Device_Data>();
            while (true)
            {
                request.currentPage = currentPage;  //当前页码,最大值两千
                // Asks for 300 rows per page. If the server reports pageCount 4 for 1,000 devices,
                // the loop makes four requests returning 300, 300, 300 and 100 rows, and raises
                // ProgramEvent four times.
                request.pageSize = 300;

                try
                {
                    QueryDeviceListResponse response = this.client.GetYcsResponse<QueryDeviceListResponse>(request);
                    this.SetLastInfo(response);
                    if (response != null && response.code == "200")
                    {
                        QueryDeviceListResponse.QueryDeviceList_Data data = response.data;
                        // The event name passed here is the literal "QueryDeviceList". Handlers
                        // that serve several methods can use it to tell them apart.
                        this.OnProgramEvent("QueryDeviceList", new DataPage(data.currentPage.Value, data.pageSize.Value, data.pageCount.Value, data.total.Value));
                        currentPage = data.currentPage.Value + 1;
                        if (data.list == null || data.list.Count == 0)
                        {
                            break;
                        }

                        list.AddRange(data.list);

                        if (currentPage > data.pageCount)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (list.Count > 0)
                        {
                            return list;
                        }

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // The same modal dialog and return rules as the other list methods. The
                    // gathered rows are returned if there are any, and null otherwise.
                    System.Windows.Forms.MessageBox.Show("[ERR]QuerDeviceList=" + ex.Message);
                    if (list.Count > 0)
                    {
                        return list;
                    }

                    return null;
                }
            }

            return list;
        }

        /// <summary>
        /// 查询设备详情
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号:空字符进行全部查询.</param>
        /// <param name="deviceId">设备编号:单个设备编号</param>
        /// <param name="iotId">设备ID</param>
        public QueryDeviceResponse QueryDevice(string projectId, string productId, string deviceId, string iotId = "")
        {
            // A device can be addressed by its project, product and device ids, by iotId, or by
            // both. The three ids are always assigned, even when empty; iotId is assigned only
            // when it is non-empty.
            QueryDeviceRequest request = new QueryDeviceRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            try
            {
                QueryDeviceResponse response = this.client.GetYcsResponse<QueryDeviceResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 查询设备详情
        /// </summary>
        /// <param name="iotId">设备ID</param>
        public QueryDeviceResponse QueryDevice(string iotId)
        {
            // The iotId-only form. The three addressing ids go out as empty strings, so iotId is
            // the only addressing field with a real value.
            return QueryDevice("", "", "", iotId);
        }

        /// <summary>
        /// 网关列出下挂设备
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号:空字符进行全部查询.</param>
        /// <param name="deviceId">设备编号:单个设备编号</param>
        /// <param name="iotId">设备ID</param>
        public GetGatewayBySubDeviceResponse GetGatewayBySubDevice(string projectId, string productId, string deviceId, string iotId = "")
        {
            // Returns a single reply with no paging, unlike GetGatewayToSubDeviceList. It uses the
            // same addressing rule as QueryDevice.
            GetGatewayBySubDeviceRequest request = new GetGatewayBySubDeviceRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            try
            {
                GetGatewayBySubDeviceResponse response = this.client.GetYcsResponse<GetGatewayBySubDeviceResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 网关列出下挂设备
        /// </summary>
        /// <param name="iotId">设备ID</param>
        public GetGatewayBySubDeviceResponse GetGatewayBySubDevice(string iotId)
        {
            return GetGatewayBySubDevice("", "", "", iotId);
        }

        /// <summary>
        /// 网关列出下挂设备
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号:空字符进行全部查询.</param>
        /// <param name="deviceId">设备编号:单个设备编号</param>
        /// <param name="iotId">设备ID</param>
        public List<Device_Data> GetGatewayToSubDeviceList(string projectId, string productId, string deviceId, string iotId = "")
        {
            // Pages through a gateway's child devices 100 at a time, with the same stop rules and
            // the same null-or-partial results as QueryDeviceList. All four addressing fields are
            // set once before the loop and stay fixed across pages.
            GetGatewayToSubDeviceListRequest request = new GetGatewayToSubDeviceListRequest();
            int currentPage = 1;

            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            List<Device_Data> list = new List<Model.Device_Data>();
            while (true)
            {
                request.currentPage = currentPage;  //当前页码,最大值两千
                request.pageSize = 100;

                try
                {
                    GetGatewayToSubDeviceListResponse response = this.client.GetYcsResponse<GetGatewayToSubDeviceListResponse>(request);
                    this.SetLastInfo(response);
                    if (response != null && response.code == "200")
                    {
                        GetGatewayToSubDeviceListResponse.GetGatewayToSubDeviceList_Data data = response.data;
                        // Raises the event with the literal name "GetGatewayToSubDeviceList" and
                        // the counters from this reply.
                        this.OnProgramEvent("GetGatewayToSubDeviceList", new DataPage(data.currentPage.Value, data.pageSize.Value, data.pageCount.Value, data.total.Value));
                        currentPage = data.currentPage.Value + 1;
                        if (data.list == null || data.list.Count == 0)
                        {
                            break;
                        }

                        list.AddRange(data.list);

                        if (currentPage > data.pageCount)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (list.Count > 0)
                        {
                            return list;
                        }

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("[ERR]GetGatewayToSubDeviceList=" + ex.Message);
                    if (list.Count > 0)
                    {
                        return list;
                    }

                    return null;
                }
            }

            return list;
        }

        /// <summary>
        /// 网关列出下挂设备
        /// </summary>
        /// <param name="iotId">设备ID</param>
        public List<Device_Data> GetGatewayToSubDeviceList(string iotId)
        {
            // The iotId-only form. Empty strings fill the project, product and device slots of the
            // full overload.
            return GetGatewayToSubDeviceList("", "", "", iotId);
        }

        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="deviceId">设备编号</param>
        /// <param name="deviceName">设备名称</param>
        /// <param name="deviceDesc">设备备注</param>
        /// <param name="deviceVersion">设备版本</param>
        public CreateDeviceResponse CreateDevice(string projectId, string productId, string deviceId, string deviceName, string deviceDesc = "", string deviceVersion = "")
        {
            // deviceDesc and deviceVersion default to "" and are assigned even then. This differs
            // from iotId in the other methods, which is skipped when empty.
            CreateDeviceRequest request = new CreateDeviceRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            request.deviceName = deviceName;
            request.deviceDesc = deviceDesc;
            request.deviceVersion = deviceVersion;

            try
            {
                CreateDeviceResponse response = this.client.GetYcsResponse<CreateDeviceResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 修改设备
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="deviceId">设备编号</param>
        /// <param name="deviceName">设备名称</param>
        /// <param name="deviceKey">设备密钥</param>
        /// <param name="deviceDesc">设备备注</param>
        /// <param name="deviceVersion">设备版本</param>
        public UpdateDeviceResponse UpdateDevice(string projectId, string productId, string deviceId, string deviceName, string deviceKey, string deviceDesc, string deviceVersion, string iotId = "")
        {
            // Every descriptive field, deviceKey included, is assigned on each call. Only iotId
            // depends on being non-empty.
            UpdateDeviceRequest request = new UpdateDeviceRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            request.deviceName = deviceName;
            request.deviceKey = deviceKey;
            request.deviceDesc = deviceDesc;
            request.deviceVersion = deviceVersion;
            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            try
            {
                UpdateDeviceResponse response = this.client.GetYcsResponse<UpdateDeviceResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 修改设备
        /// </summary>
        /// <param name="iotId">设备ID</param>
        /// <param name="deviceName">设备名称</param>
        /// <param name="deviceKey">设备密钥</param>
        /// <param name="deviceDesc">设备备注</param>
        /// <param name="deviceVersion">设备版本</param>
        public UpdateDeviceResponse UpdateDevice(string iotId, string deviceName, string deviceKey = "", string deviceDesc = "", string deviceVersion = "")
        {
            // The optional deviceKey, deviceDesc and deviceVersion default to "" and are still
            // assigned. Leaving them out therefore puts empty values into the request, not unset
            // fields.
            return UpdateDevice("", "", "", deviceName, deviceKey, deviceDesc, deviceVersion, iotId);
        }

        /// <summary>
        /// 删除设备
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="deviceId">设备编号</param>
        /// <param name="iotId">设备ID</param>
        public DeleteDeviceResponse DeleteDevice(string projectId, string productId, string deviceId, string iotId = "")
        {
            // Uses the same addressing rule as QueryDevice: three ids always, iotId only when
            // non-empty.
            DeleteDeviceRequest request = new DeleteDeviceRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            try
            {
                DeleteDeviceResponse response = this.client.GetYcsResponse<DeleteDeviceResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 删除设备
        /// </summary>
        /// <param name="iotId">设备ID</param>
        public DeleteDeviceResponse DeleteDevice(string iotId)
        {
            // Forwards with empty project, product and device ids, so only iotId carries a value.
            return DeleteDevice("", "", "", iotId);
        }

        /// <summary>
        /// 禁用设备
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="deviceId">设备编号</param>
        /// <param name="iotId">设备ID</param>
        public DisableDeviceResponse DisableDevice(string projectId, string productId, string deviceId, string iotId = "")
        {
            // Has the same request shape and outcome handling as DeleteDevice. Only the request
            // and reply types differ.
            DisableDeviceRequest request = new DisableDeviceRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            try
            {
                DisableDeviceResponse response = this.client.GetYcsResponse<DisableDeviceResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 禁用设备
        /// </summary>
        /// <param name="iotId">设备ID</param>
        public DisableDeviceResponse DisableDevice(string iotId)
        {
            return DisableDevice("", "", "", iotId);
        }

        /// <summary>
        /// 恢复启用设备
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="deviceId">设备编号</param>
        /// <param name="iotId">设备ID</param>
        public EnableDeviceResponse EnableDevice(string projectId, string productId, string deviceId, string iotId = "")
        {
            // The counterpart of DisableDevice, with identical addressing and error handling.
            EnableDeviceRequest request = new EnableDeviceRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            try
            {
                EnableDeviceResponse response = this.client.GetYcsResponse<EnableDeviceResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 恢复启用设备
        /// </summary>
        /// <param name="iotId">设备ID</param>
        public EnableDeviceResponse EnableDevice(string iotId)
        {
            return EnableDevice("", "", "", iotId);
        }

        /// <summary>
        /// 获取设备日志列表
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="deviceId">设备编号</param>
        /// <param name="iotId">设备ID</param>
        /// <param name="startTime">开始时间:13位毫秒</param>
        /// <param name="endTime">结束时间:13位毫秒</param>
        /// <param name="currentPage">页码:最大值2000</param>
        /// <param name="pageSize">记录:最大值300</param>
        /// <param name="asc">排序:1 ASC正序排列,0 DESC时间倒叙排列</param>
        /// <param name="infoType">信息类型,0:操作日志1:运行日志2:模拟数据3:发布消息,没有传-1</param>
        /// <param name="commType">流量类型,0:云端到设备,1:设备到云端,-1为查询全部</param>
        public QueryDeviceLogsListResponse QueryDeviceLogsList(string projectId, string productId, string deviceId, long startTime, long endTime, int currentPage = 1, int pageSize = 100, int asc = 0, int infoType = -1, int commType = -1, string iotId = "")
        {
            // Sends a single page only. currentPage and pageSize come from the caller, and the
            // reply is returned without looping or raising ProgramEvent, so callers page through
            // the logs themselves. infoType and commType are assigned even at -1, the value the
            // notes use for all types.
            QueryDeviceLogsListRequest request = new QueryDeviceLogsListRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            // Both bounds are epoch milliseconds. GetIoTTick produces them from a UTC+8 DateTime;
            // for example, 1970-01-01 08:00:00 gives 0.
            request.startTime = startTime;
            request.endTime = endTime;
            request.currentPage = currentPage;
            request.pageSize = pageSize;
            request.asc = asc;
            request.infoType = infoType;
            request.commType = commType;

            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            try
            {
                QueryDeviceLogsListResponse response = this.client.GetYcsResponse<QueryDeviceLogsListResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 获取设备日志列表
        /// </summary>
        /// <param name="iotId">设备ID</param>
        /// <param name="startTime">开始时间:13位毫秒</param>
        /// <param name="endTime">结束时间:13位毫秒</param>
        /// <param name="currentPage">页码:最大值2000</param>
        /// <param name="pageSize">记录:最大值300</param>
        /// <param name="asc">排序:1 ASC正序排列,0 DESC时间倒叙排列</param>
        /// <param name="infoType">信息类型,0:操作日志1:运行日志2:模拟数据3:发布消息,没有传-1</param>
        /// <param name="commType">流量类型,0:云端到设备,1:设备到云端,-1为查询全部</param>
        public QueryDeviceLogsListResponse QueryDeviceLogsList(string iotId, long startTime, long endTime, int currentPage = 1, int pageSize = 100, int asc = 0, int infoType = -1, int commType = -1)
        {
            // Forwards positionally. The empty strings fill project, product and device, and iotId
            // moves to the last slot of the full overload.
            return QueryDeviceLogsList("", "", "", startTime, endTime, currentPage, pageSize, asc, infoType, commType, iotId);
        }

        /// <summary>
        /// 批量获取设备在线状态
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        public BatchGetDeviceStateResponse BatchGetDeviceState(string projectId, string productId = "")
        {
            // Pages like the list methods but returns a reply object instead of a list. That
            // object is the reply of the last page fetched, with its data.list replaced by the
            // rows of all pages. Its other data fields, such as currentPage, still describe only
            // that last page.
            BatchGetDeviceStateRequest request = new BatchGetDeviceStateRequest();
            request.projectId = projectId;
            if (productId.Length > 0)
            {
                request.productId = productId;
            }
            int currentPage = 1;
            // Rows from every good page. At each exit they are swapped into the returned reply's
            // data.list.
            List<DeviceStatus_Data> resList = new List<Model.DeviceStatus_Data>();
            // Holds the latest reply. It stays null only if the first request throws, and in that
            // case null is returned.
            BatchGetDeviceStateResponse res = null;
            while (true)
            {
                request.currentPage = currentPage;  //当前页码,最大值两千
                request.pageSize = 300;

                try
                {
                    res = this.client.GetYcsResponse<BatchGetDeviceStateResponse>(request);
                    this.SetLastInfo(res);
                    if (res != null && res.code == "200")
                    {
                        BatchGetDeviceStateResponse.BatchGetDeviceState_Data data = res.data;
                        this.OnProgramEvent("BatchGetDeviceState", new DataPage(data.currentPage.Value, data.pageSize.Value, data.pageCount.Value, data.total.Value));
                        currentPage = data.currentPage.Value + 1;
                        if (data.list == null || data.list.Count == 0)
                        {
                            break;
                        }

                        resList.AddRange(data.list);

                        if (currentPage > data.pageCount)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // For a non-200 reply that carries data, the rows gathered from earlier
                        // pages are placed into it. A failure on page 3 therefore still returns
                        // the rows of pages 1 and 2 inside the error reply. A null reply is
                        // returned as null.
                        if (res != null && res.data != null)
                        {
                            res.data.list = resList;
                        }
                        return res;
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("[ERR]BatchGetDeviceState=" + ex.Message);
                    // If the client threw, res still holds the previous page's reply, so the rows
                    // gathered so far are returned inside it. After a throw on the first page, res
                    // is null and null is returned.
                    if (res != null && res.data != null)
                    {
                        res.data.list = resList;
                    }
                    return res;
                }
            }

            // Both res and res.data are non-null here. Every break comes after the res != null
            // check, and after data's counters were read through it.
            if (res.data != null)
            {
                res.data.list = resList;
            }
            return res;
        }

        /// <summary>
        /// 获取设备属性状态
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="deviceId">设备编号</param>
        /// <param name="iotId">设备ID</param>
        public GetDevicePropertyResponse GetDeviceProperty(string projectId, string productId, string deviceId, string iotId = "")
        {
            // Reads the current property values in one reply. It uses the same id rules as
            // QueryDevice.
            GetDevicePropertyRequest request = new GetDevicePropertyRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            try
            {
                GetDevicePropertyResponse response = this.client.GetYcsResponse<GetDevicePropertyResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 获取设备属性状态
        /// </summary>
        /// <param name="iotId">设备ID</param>
        public GetDevicePropertyResponse GetDeviceProperty(string iotId)
        {
            return GetDeviceProperty("", "", "", iotId);
        }

        /// <summary>
        /// 设置设备属性状态
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="deviceId">设备编号</param>
        /// <param name="iotId">设备ID</param>
        public SetDevicePropertyResponse SetDeviceProperty(string projectId, string productId, string deviceId, string items, string iotId = "")
        {
            SetDevicePropertyRequest request = new SetDevicePropertyRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            // An "@" is put in front of items here, so callers pass the JSON text without it. A
            // value that already starts with "@" would go out with two. The same prefix is added
            // to thingModelJson, but not to InvokeDeviceService's inParameter.
            request.items = "@" + items;
            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            try
            {
                SetDevicePropertyResponse response = this.client.GetYcsResponse<SetDevicePropertyResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 设置设备属性状态
        /// </summary>
        /// <param name="iotId">设备ID</param>
        /// <param name="items">设置json</param>
        public SetDevicePropertyResponse SetDeviceProperty(string iotId, string items)
        {
            // The argument order is reversed between the overloads. Here iotId comes before items;
            // in the full form, items comes before iotId.
            return SetDeviceProperty("", "", "", items, iotId);
        }

        /// <summary>
        /// 查询设备属性历史数据
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="deviceId">设备编号</param>
        /// <param name="identifier">属性join</param>
        /// <param name="iotId">设备ID</param>
        /// <param name="startTime">开始时间:13位毫秒</param>
        /// <param name="endTime">结束时间:13位毫秒</param>
        /// <param name="currentPage">页码:最大值2000</param>
        /// <param name="pageSize">记录:最大值300</param>
        /// <param name="asc">排序:1 ASC正序排列,0 DESC时间倒叙排列</param>
        public QueryDevicePropertyListResponse QueryDevicePropertyList(string projectId, string productId, string deviceId, string identifier, long startTime, long endTime, int currentPage = 1, int pageSize = 100, int asc = 0, string iotId = "")
        {
            // Sends a single page, like QueryDeviceLogsList, with no looping and no ProgramEvent.
            // identifier is assigned as given, with no prefix or check.
            QueryDevicePropertyListRequest request = new QueryDevicePropertyListRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            request.identifier = identifier;
            request.startTime = startTime;
            request.endTime = endTime;
            request.currentPage = currentPage;
            request.pageSize = pageSize;
            request.asc = asc;

            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            try
            {
                QueryDevicePropertyListResponse response = this.client.GetYcsResponse<QueryDevicePropertyListResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 查询设备属性历史数据
        /// </summary>
        /// <param name="iotId">设备ID</param>
        /// <param name="startTime">开始时间:13位毫秒</param>
        /// <param name="endTime">结束时间:13位毫秒</param>
        /// <param name="currentPage">页码:最大值2000</param>
        /// <param name="pageSize">记录:最大值300</param>
        /// <param name="asc">排序:1 ASC正序排列,0 DESC时间倒叙排列</param>
        public QueryDevicePropertyListResponse QueryDevicePropertyList(string iotId, string identifier, long startTime, long endTime, int currentPage = 1, int pageSize = 100, int asc = 0)
        {
            // identifier keeps its place ahead of the time range, and iotId moves to the last
            // slot.
            return QueryDevicePropertyList("", "", "", identifier, startTime, endTime, currentPage, pageSize, asc, iotId);
        }

        /// <summary>
        /// 查询设备事件数据
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="deviceId">设备编号</param>
        /// <param name="iotId">设备ID</param>
        /// <param name="startTime">开始时间:13位毫秒</param>
        /// <param name="endTime">结束时间:13位毫秒</param>
        /// <param name="currentPage">页码:最大值2000</param>
        /// <param name="pageSize">记录:最大值300</param>
        /// <param name="asc">排序:1 ASC正序排列,0 DESC时间倒叙排列</param>
        /// <param name="eventType">事件类型:0信息,1告警,2故障,3全部:不填默认查全部</param>
        public QueryDeviceEventListResponse QueryDeviceEventList(string projectId, string productId, string deviceId, long startTime, long endTime, int currentPage = 1, int pageSize = 100, int asc = 0, int eventType = 3, string iotId = "")
        {
            QueryDeviceEventListRequest request = new QueryDeviceEventListRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            request.startTime = startTime;
            request.endTime = endTime;
            request.currentPage = currentPage;
            request.pageSize = pageSize;
            request.asc = asc;
            // The default 3, the value the notes use for all event types, is not written to the
            // request, so the field keeps whatever the request type starts with. Values 0, 1 and
            // 2, or any other number, are written as given.
            if (eventType != 3)
            {
                request.eventType = eventType;
            }

            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            try
            {
                QueryDeviceEventListResponse response = this.client.GetYcsResponse<QueryDeviceEventListResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 查询设备事件数据
        /// </summary>
        /// <param name="iotId">设备ID</param>
        /// <param name="startTime">开始时间:13位毫秒</param>
        /// <param name="endTime">结束时间:13位毫秒</param>
        /// <param name="currentPage">页码:最大值2000</param>
        /// <param name="pageSize">记录:最大值300</param>
        /// <param name="asc">排序:1 ASC正序排列,0 DESC时间倒叙排列</param>
        /// <param name="eventType">事件类型:0信息,1告警,2故障,3全部:不填默认查全部</param>
        public QueryDeviceEventListResponse QueryDeviceEventList(string iotId, long startTime, long endTime, int currentPage = 1, int pageSize = 100, int asc = 0, int eventType = 3)
        {
            // Forwards eventType unchanged, so the default 3 is again left out of the request.
            return QueryDeviceEventList("", "", "", startTime, endTime, currentPage, pageSize, asc, eventType, iotId);
        }

        /// <summary>
        /// 查询网关下子设备状态
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="deviceId">设备编号</param>
        /// <param name="iotId">设备ID</param>
        public GetGwSubDeviceStateResponse GetGwSubDeviceState(string projectId, string productId, string deviceId, string iotId = "")
        {
            // The same paging and merged-reply behaviour as BatchGetDeviceState, at 300 rows per
            // page, but addressed to one gateway by its ids or its iotId.
            GetGwSubDeviceStateRequest request = new GetGwSubDeviceStateRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            int currentPage = 1;
            List<DeviceStatus_Data> resList = new List<Model.DeviceStatus_Data>();
            GetGwSubDeviceStateResponse res = null;
            while (true)
            {
                request.currentPage = currentPage;  //当前页码,最大值两千
                request.pageSize = 300;

                try
                {
                    res = this.client.GetYcsResponse<GetGwSubDeviceStateResponse>(request);
                    this.SetLastInfo(res);
                    if (res != null && res.code == "200")
                    {
                        GetGwSubDeviceStateResponse.GetGwSubDeviceState_Data data = res.data;
                        // Raises the event with the literal name "GetGwSubDeviceState". The dialog
                        // text in the catch below uses a different label.
                        this.OnProgramEvent("GetGwSubDeviceState", new DataPage(data.currentPage.Value, data.pageSize.Value, data.pageCount.Value, data.total.Value));
                        currentPage = data.currentPage.Value + 1;
                        if (data.list == null || data.list.Count == 0)
                        {
                            break;
                        }

                        resList.AddRange(data.list);

                        if (currentPage > data.pageCount)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (res != null && res.data != null)
                        {
                            res.data.list = resList;
                        }
                        return res;
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("[ERR]GetGwSubDeviceStateResponse=" + ex.Message);
                    if (res != null && res.data != null)
                    {
                        res.data.list = resList;
                    }
                    return res;
                }
            }

            // Both res and res.data are non-null at this point. Every break follows the res !=
            // null check and a successful read of data's counters.
            res.data.list = resList;
            return res;
        }

        /// <summary>
        /// 查询网关下子设备状态
        /// </summary>
        /// <param name="iotId">设备ID</param>
        public GetGwSubDeviceStateResponse GetGwSubDeviceState(string iotId)
        {
            return GetGwSubDeviceState("", "", "", iotId);
        }

        /// <summary>
        /// 批量查询设备属性
        /// </summary>
        /// <param name="iotId">设备ID集合</param>
        /// <param name="identifier">survive:心跳属性,当不传identifier时,默认查询最近设备上报的心跳属性.</param>
        public BatchGetDevicePropertyResponse BatchGetDeviceProperty(string[] iotId, string identifier = "")
        {
            // The array is handed to the request as given. identifier is assigned even when it is
            // "", which the notes describe as asking for the latest heartbeat property.
            BatchGetDevicePropertyRequest request = new BatchGetDevicePropertyRequest();
            request.iotId = iotId;
            request.identifier = identifier;

            try
            {
                BatchGetDevicePropertyResponse response = this.client.GetYcsResponse<BatchGetDevicePropertyResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 物模型列表清单
        /// </summary>
        /// <param name="projectId">项目标识</param>
        public List<ThingModel_Data> QueryThingModelList(string projectId = "")
        {
            // projectId defaults to "" and is always assigned. This differs from productId in
            // QueryDeviceList, which is left unset when empty. Paging is 100 per page, with the
            // same stop and null-or-partial rules as the other lists.
            QueryThingModelListRequest request = new QueryThingModelListRequest();
            int currentPage = 1;

            request.projectId = projectId;

            List<ThingModel_Data> list = new List<Model.ThingModel_Data>();
            while (true)
            {
                request.currentPage = currentPage;  //当前页码,最大值两千
                request.pageSize = 100;

                try
                {
                    QueryThingModelListResponse response = this.client.GetYcsResponse<QueryThingModelListResponse>(request);
                    this.SetLastInfo(response);
                    if (response != null && response.code == "200")
                    {
                        QueryThingModelListResponse.QueryThingModelList_Data data = response.data;
                        this.OnProgramEvent("QueryThingModelList", new DataPage(data.currentPage.Value, data.pageSize.Value, data.pageCount.Value, data.total.Value));
                        currentPage = data.currentPage.Value + 1;
                        if (data.list == null || data.list.Count == 0)
                        {
                            break;
                        }

                        list.AddRange(data.list);

                        if (currentPage > data.pageCount)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (list.Count > 0)
                        {
                            return list;
                        }

                        return null;
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("[ERR]QueryThingModelList=" + ex.Message);
                    if (list.Count > 0)
                    {
                        return list;
                    }

                    return null;
                }
            }

            return list;
        }

        /// <summary>
        /// 查询物模型详情
        /// </summary>
        /// <param name="projectId">项目标识</param>
        /// <param name="thingModelId">物模型编号</param>
        public QueryThingModelResponse QueryThingModel(string thingModelId, string projectId = "")
        {
            // thingModelId comes first and projectId is optional, the reverse of the project-first
            // order used elsewhere in this class.
            QueryThingModelRequest request = new QueryThingModelRequest();
            request.projectId = projectId;
            request.thingModelId = thingModelId;

            try
            {
                QueryThingModelResponse response = this.client.GetYcsResponse<QueryThingModelResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 创建物模型
        /// </summary>
        /// <param name="thingModelId">物模型编码:唯一标识，非中文编码类型64字符</param>
        /// <param name="thingModelJson">物模型Json</param>
        /// <param name="thingModelName">物模型名称</param>
        /// <param name="thingModelVersion">物模型版本</param>
        /// <param name="thingModelDesc">物模型备注</param>
        /// <param name="projectId">项目标识</param>
        public CreateThingModelResponse CreateThingModel(string thingModelId, string thingModelJson, string thingModelName, string thingModelVersion, string thingModelDesc, string projectId = "")
        {
            CreateThingModelRequest request = new CreateThingModelRequest();
            request.thingModelId = thingModelId;
            // The same "@" prefix as in SetDeviceProperty, so the model JSON is passed without it.
            request.thingModelJson = "@" + thingModelJson;
            request.thingModelName = thingModelName;
            request.thingModelVersion = thingModelVersion;
            request.thingModelDesc = thingModelDesc;
            request.projectId = projectId;

            try
            {
                CreateThingModelResponse response = this.client.GetYcsResponse<CreateThingModelResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 更新物模型
        /// </summary>
        /// <param name="thingModelId">物模型编码:唯一标识，非中文编码类型64字符</param>
        /// <param name="thingModelJson">物模型Json</param>
        /// <param name="thingModelName">物模型名称</param>
        /// <param name="thingModelVersion">物模型版本</param>
        /// <param name="thingModelDesc">物模型备注</param>
        /// <param name="projectId">项目标识</param>
        public UpdateThingModelResponse UpdateThingModel(string thingModelId, string thingModelJson, string thingModelName, string thingModelVersion, string thingModelDesc, string projectId = "")
        {
            UpdateThingModelRequest request = new UpdateThingModelRequest();
            request.thingModelId = thingModelId;
            // Updating prefixes the JSON exactly as creating does. Both take the same parameters
            // in the same order.
            request.thingModelJson = "@" + thingModelJson;
            request.thingModelName = thingModelName;
            request.thingModelVersion = thingModelVersion;
            request.thingModelDesc = thingModelDesc;
            request.projectId = projectId;

            try
            {
                UpdateThingModelResponse response = this.client.GetYcsResponse<UpdateThingModelResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 删除物模型
        /// </summary>
        /// <param name="thingModelId">物模型编码:唯一标识，非中文编码类型64字符</param>
        /// <param name="projectId">项目标识</param>
        public DeleteThingModelResponse DeleteThingModel(string thingModelId, string projectId = "")
        {
            // Both fields are assigned, projectId even when it is the default "".
            DeleteThingModelRequest request = new DeleteThingModelRequest();
            request.thingModelId = thingModelId;
            request.projectId = projectId;

            try
            {
                DeleteThingModelResponse response = this.client.GetYcsResponse<DeleteThingModelResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 发布广播消息
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="messageContent">消息内容</param>
        public PubBroadcastResponse PubBroadcast(string projectId, string productId, string messageContent)
        {
            // messageContent is sent unchanged, with no "@" prefix. The only addressing fields
            // filled are projectId and productId; there is no device id or iotId.
            PubBroadcastRequest request = new PubBroadcastRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.messageContent = messageContent;

            try
            {
                PubBroadcastResponse response = this.client.GetYcsResponse<PubBroadcastResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 查询设备服务数据
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="deviceId">设备编号</param>
        /// <param name="iotId">设备ID</param>
        /// <param name="startTime">开始时间:13位毫秒</param>
        /// <param name="endTime">结束时间:13位毫秒</param>
        /// <param name="currentPage">页码:最大值2000</param>
        /// <param name="pageSize">记录:最大值300</param>
        /// <param name="asc">排序:1 ASC正序排列,0 DESC时间倒叙排列</param>
        /// <param name="serviceType">服务类型:0云端调用,1设备调用,2返回数据,3全部类型</param>
        public QueryDeviceServiceListResponse QueryDeviceServiceList(string projectId, string productId, string deviceId, long startTime, long endTime, int currentPage = 1, int pageSize = 100, int asc = 0, int serviceType = 3, string iotId = "")
        {
            QueryDeviceServiceListRequest request = new QueryDeviceServiceListRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            request.startTime = startTime;
            request.endTime = endTime;
            request.currentPage = currentPage;
            request.pageSize = pageSize;
            request.asc = asc;
            // As with eventType, the default 3 is left out of the request, and any other value is
            // written.
            if (serviceType != 3)
            {
                request.serviceType = serviceType;
            }

            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            try
            {
                QueryDeviceServiceListResponse response = this.client.GetYcsResponse<QueryDeviceServiceListResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 查询设备服务数据
        /// </summary>
        /// <param name="iotId">设备ID</param>
        /// <param name="startTime">开始时间:13位毫秒</param>
        /// <param name="endTime">结束时间:13位毫秒</param>
        /// <param name="currentPage">页码:最大值2000</param>
        /// <param name="pageSize">记录:最大值300</param>
        /// <param name="asc">排序:1 ASC正序排列,0 DESC时间倒叙排列</param>
        /// <param name="infoType">信息类型:0云端调用,1设备调用,2返回数据,3全部类型</param>
        public QueryDeviceServiceListResponse QueryDeviceServiceList(string iotId, long startTime, long endTime, int currentPage = 1, int pageSize = 100, int asc = 0, int infoType = 3)
        {
            // This overload's infoType argument lands in the serviceType slot of the full
            // overload.
            return QueryDeviceServiceList("", "", "", startTime, endTime, currentPage, pageSize, asc, infoType, iotId);
        }

        /// <summary>
        /// 设备服务调用
        /// </summary>
        /// <param name="projectId">项目编号</param>
        /// <param name="productId">产品编号</param>
        /// <param name="deviceId">设备编号</param>
        /// <param name="iotId">设备ID</param>
        /// <param name="serviceType">服务类型:0同步服务,1异步服务</param>
        /// <param name="inParameter">json字符串（输入参数）</param>
        public InvokeDeviceServiceResponse InvokeDeviceService(string projectId, string productId, string deviceId, int serviceType, string inParameter, string iotId = "")
        {
            InvokeDeviceServiceRequest request = new InvokeDeviceServiceRequest();
            request.projectId = projectId;
            request.productId = productId;
            request.deviceId = deviceId;
            // serviceType is always assigned with no filtering; per the notes, 0 means sync and 1
            // means async. inParameter goes out unprefixed.
            request.serviceType = serviceType;
            request.inParameter = inParameter;

            if (iotId.Length > 0)
            {
                request.iotId = iotId;
            }

            try
            {
                InvokeDeviceServiceResponse response = this.client.GetYcsResponse<InvokeDeviceServiceResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 设备服务调用
        /// </summary>
        /// <param name="serviceType">服务类型:0同步服务,1异步服务</param>
        /// <param name="inParameter">json字符串（输入参数）</param>
        /// <param name="iotId">设备ID</param>
        public InvokeDeviceServiceResponse InvokeDeviceService(string iotId, int serviceType, string inParameter)
        {
            // serviceType and inParameter keep their order, and iotId moves to the last slot.
            return InvokeDeviceService("", "", "", serviceType, inParameter, iotId);
        }

        /// <summary>
        /// 获取YFIoT平台信息
        /// </summary>
        public GetIotPlatformInfoResponse GetIotPlatformInfo()
        {
            // The request gets no fields set here. The outcome handling is the same as the other
            // single-shot calls.
            GetIotPlatformInfoRequest request = new GetIotPlatformInfoRequest();

            try
            {
                GetIotPlatformInfoResponse response = this.client.GetYcsResponse<GetIotPlatformInfoResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        /// <summary>
        /// 同步所有设备状态
        /// </summary>
        public SyncAllDeviceStatusResponse SyncAllDeviceStatus()
        {
            // An empty request sent once. This does not page and does not raise ProgramEvent.
            SyncAllDeviceStatusRequest request = new SyncAllDeviceStatusRequest();
            try
            {
                SyncAllDeviceStatusResponse response = this.client.GetYcsResponse<SyncAllDeviceStatusResponse>(request);
                this.SetLastInfo(response);
                return response;
            }
            catch (Exception ex)
            {
                this.LastErrorMessage = ((ClientException)ex).ErrorMessage;
                this.LastCode = ((ClientException)ex).ErrorCode;
                return null;
            }
        }

        // Records the reply's code and message as the last error, or clears them on success.
        private void SetLastInfo(dynamic res)
        {
            // res is dynamic, so one helper serves every reply type. code and message are bound at
            // run time, and a reply type without them throws RuntimeBinderException. A null reply
            // takes the else branch and clears both fields, so a null return from the client
            // leaves no error recorded.
            if ((res != null) && (res.code != "200"))
            {
                this.LastErrorMessage = res.message;
                this.LastCode = res.code;
            }
            else
            {
                this.LastErrorMessage = "";
                this.LastCode = "";
            }
        }

        /// <summary>
        /// 将时间转成平台提供的格式
        /// </summary>
        /// <param name="dt"></param>
        public static long GetIoTTick(DateTime dt)
        {
            // dt is a UTC+8 wall-clock time; the result is Unix epoch milliseconds.
            dt = dt.AddHours(-8);
            // Ticks are 100 ns, so dividing by 10000 gives milliseconds. Example: 1970-01-01
            // 08:00:01.5 becomes 00:00:01.5 after the shift, which is 15,000,000 ticks past the
            // epoch, giving 1500. The DateTime Kind is ignored, and integer division drops
            // sub-millisecond ticks.
            return (dt.Ticks - new System.DateTime(1970, 1, 1).Ticks) / 10000;
        }

        /// <summary>
        /// Inverse of GetIoTTick: epoch milliseconds back to UTC+8 wall-clock time.
        /// </summary>
        public static DateTime GetIotDateTime(long tick)
        {
            // Turns milliseconds back into ticks. Example: 1500 gives 15,000,000 ticks, which is
            // 1970-01-01 00:00:01.5 once the epoch is added. A value outside DateTime's range
            // makes the constructor throw ArgumentOutOfRangeException.
            long utilTime = tick * 10000;
            System.DateTime d = new System.DateTime(1970, 1, 1);
            d = new System.DateTime(utilTime + d.Ticks);
            // Adding 8 hours gives 08:00:01.5, which matches GetIoTTick's input. The result has
            // DateTimeKind.Unspecified and is the UTC+8 wall-clock time, neither local nor UTC.
            return d.AddHours(8);
        }
    }
}
