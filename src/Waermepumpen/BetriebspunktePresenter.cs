/*
 * Drives a heat-pump maintenance view by loading companies with their product headers, taking the
 * user's company and product choices, drawing the chosen product's operating-point grid as a 3D
 * height map, and checking nominal COP for jumps between neighbouring sink temperatures.
 * ProductSelectedRequest builds _heightMap, and ShowProduct, the mouse handlers and the camera
 * code all use it. Mouse input is a small state machine: MouseDown starts a rotation, moves build
 * a preview camera in _actionCamera, and EndAction commits that preview to _camera.
 */
using QuareTix.Drawing;
using QuareTix.GeoTSol.Database;
using QuareTix.GeoTSol.Database.Wartung;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace QuareTix.GeoTSol.Wartung.Waermepumpen
{
    class BetriebspunktePresenter
    {
        private readonly IBetriebspunkteView                            _view;
        private readonly List<CompanyWithTests>                         _companies;
        private          CompanyWithTests                               _selectedCompany;
        private          ProductWithTests<FbWaermepumpe>                _selectedProduct;
        private          HeightMapGenerator                             _heightMap;
        private          Camera                                         _camera;
        private          GrafikAktion                                   _action;
        private          Point2D                                        _screenStart;
        /// <summary>
        /// Drag preview camera, null when idle. During a drag _camera stays the drag-start camera
        /// until EndAction copies this over it.
        /// </summary>
        private          Camera                                         _actionCamera;

        public BetriebspunktePresenter(IBetriebspunkteView view)
        {
            _view       = view;
            _companies  = new List<CompanyWithTests>();
            // _heightMap is still null here, so SetDefaultCamera below uses its fallback center
            // (0,0,35).
            _view.SuspendEvents();
            _view.Groesse           = GrafikAuswahlGroesse.COP;
            _view.Leistungspunkt    = GrafikAuswahlLeistungspunkt.Nenn;
            _view.ResumeEvents();
            SetDefaultCamera();
        }

        internal void HerstellerSelectedRequest(CompanyWithTests company)
        {
            if (company == null)
                return;
            _selectedCompany = company;

            _view.ShowProducts(_selectedCompany.Products);
            // The company must have at least one product, otherwise this index throws.
            _view.SelectProduct(_selectedCompany.Products[0]);
        }

        /// <summary>
        /// Combines the view's two choices, the load point (Min/Nenn/Max) and the quantity, into
        /// one value function. The constant factors cancel in the drawn heights because
        /// CalculateScene multiplies by 10 over the maximum of the same function. For example,
        /// P_Heizen 8000 with a maximum of 10000 becomes 8 of 10, height 8 either way. Needs
        /// _heightMap, so a product must be selected first.
        /// </summary>
        private void ShowProduct(ProductWithTests<FbWaermepumpe> product)
        {
            Func<WpBetriebspunkt, WpLeistungspunkt> leistung;
            switch (_view.Leistungspunkt)
            {
                case GrafikAuswahlLeistungspunkt.Min: leistung = b => b.Min; break;
                case GrafikAuswahlLeistungspunkt.Nenn: leistung = b => b.Nenn; break;
                case GrafikAuswahlLeistungspunkt.Max: leistung = b => b.Max; break;
                default: throw new NotSupportedException();
            };
            Func<WpLeistungspunkt, double>  auswahl;
            switch (_view.Groesse)
            {
                case GrafikAuswahlGroesse.P_Heizen:   auswahl = p => p.P_Heizen / 1000; break;
                case GrafikAuswahlGroesse.P_Antrieb:  auswahl = p => p.P_Antrieb / 1000; break;
                case GrafikAuswahlGroesse.COP:        auswahl = p => p.COP; break;
                case GrafikAuswahlGroesse.Auslastung: auswahl = p => p.Auslastung * 10; break;
                default: throw new NotSupportedException();
            }
            _heightMap.CalculateScene(b => auswahl(leistung(b)));
            UpdateGrafik(_camera);
            _view.ShowProduct(product);
        }

        private void UpdateGrafik(Camera camera)
            => _view.SetGrafik(_heightMap.GetHeightMap(camera));

        internal void ProductSelectedRequest(ProductWithTests<FbWaermepumpe> product)
        {
           if (product == null)
                return;
            _selectedProduct = product;
            // Reading product.Product may load the full record from the database. A fresh
            // generator per product keeps its ranges and Center matched to this grid.
            _heightMap = new HeightMapGenerator(product.Product.Pruefpunkte, product.Product.Betriebspunkte);
            ShowProduct(product);
        }

        internal void Test_COP_Request()
        {
            _view.ShowStatus("Prüfen...");
            // Lets the status text paint before the synchronous test loop holds the UI thread.
            Application.DoEvents();

            foreach (var product in _selectedCompany.Products)
                TestCOP(product);

            _view.UpdateCompany(_selectedCompany);
            _view.ShowProducts(_selectedCompany.Products);
            ShowProduct(_selectedProduct);
            _view.ShowStatus("Bereit.");
        }

        /// <summary>
        /// Queues one thread-pool item per company and returns at once. Each worker tests its
        /// company, atomically bumps count, and posts its view update to the captured context, so
        /// the workers themselves never touch the view. With three companies the status reads 1/3,
        /// 2/3, then Bereit.
        /// </summary>
        internal void TestAlle_COP_Request()
        {
            var context = SynchronizationContext.Current;
            int count = 0;
            foreach (var company in _companies)
            {
                ThreadPool.QueueUserWorkItem(_ => {
                    TestCompanyCOPParallel(company);
                    Interlocked.Increment(ref count);
                    context.Post(x =>
                    {
                        _view.UpdateCompany(company);
                        if (count < _companies.Count)
                        {
                            _view.ShowStatus($"Hersteller {count}/{_companies.Count}");
                        }
                        else
                        {
                            _view.ShowProducts(_selectedCompany.Products);
                            _view.ShowStatus("Bereit.");
                        }
                    }, null);
                    }, null);
            }
        }

        private void TestCompanyCOPParallel(CompanyWithTests company)
        {
            // Connects around the tests because TestCOP reads product.Product, which may query the
            // database.
            DatabaseAccess.Connect();
            foreach (var product in company.Products)
                TestCOP(product);
            DatabaseAccess.Disconnect();
        }

        /// <summary>
        /// At every source temperature, compares nominal COP of each pair of neighbouring sink
        /// temperatures. A rise above 1 is an error and above 0.5 a warning, and each pair adds at
        /// most one entry. For example, 3.20→4.40 is an error, 3.20→3.90 a warning, and 3.20→3.60
        /// or any drop adds nothing. It uses Nenn whatever the view shows.
        /// </summary>
        private void TestCOP(ProductWithTests<FbWaermepumpe> product)
        {
            product.Clear();
            var betriebspunkte = product.Product.Betriebspunkte;
            for (int quelle = betriebspunkte.T_InQuelleCelsius_min; quelle <= betriebspunkte.T_InQuelleCelsius_max; quelle++)
            {
                // Stops one short of the maximum so senke + 1 stays inside the grid.
                for (int senke = betriebspunkte.T_OutSenkeCelsius_min; senke <= (betriebspunkte.T_OutSenkeCelsius_max - 1); senke++)
                {
                    var current     = betriebspunkte.Get(quelle, senke);
                    var nextInRow   = betriebspunkte.Get(quelle, senke + 1);
                    var currentCOP  = current.Nenn.COP;
                    var nextCOP     = nextInRow.Nenn.COP;
                    if (nextCOP > currentCOP + 1)
                    {
                        product.Errors.Add($"T_Senke: {senke} -> {senke + 1}, COP: {currentCOP:f3} => {nextCOP:f3}");
                        continue;
                    }
                    if (nextCOP > currentCOP + 0.5)
                    {
                        product.Warnings.Add($"T_Senke: {senke} -> {senke + 1}, COP: {currentCOP:f3} => {nextCOP:f3}");
                        continue;
                    }
                }
            }
        }

        internal void ViewOpenRequest()
        {
            var companies = DatabaseAccess.Database.GetCompaniesForProductGroup(FbProductGroup.Waermepumpen_Wärmepumpen);
            var products  = DatabaseAccess.Database.GetProductsHeadPropertiesOnly(FbProductGroup.Waermepumpen_Wärmepumpen, System.Guid.Empty);

            _view.ShowStatus("Lade Hersteller...");
            _companies.Clear();
            foreach (var company in companies)
            {
                var companywithtests = new CompanyWithTests(company);
                // Products are fetched once for the whole group and split by CompanyID. Each
                // wrapper loads its full record only when Product is read.
                companywithtests.Products.AddRange(products.Where(p => p.CompanyID.Equals(company.ID)).Select(p => new ProductWithTests<FbWaermepumpe>(p)));
                _companies.Add(companywithtests);
            }
            _view.ShowCompanies(_companies);
            // Needs at least one company, otherwise this index throws.
            _view.SelectCompany(_companies[0]);
            _view.ShowStatus("Bereit.");
        }

        internal void GrafikAuswahlChangedRequest()
            => ShowProduct(_selectedProduct);

        internal void SetDefaultCamera()
        {
            Point3D center = _heightMap == null ? new Point3D(0, 0, 35) : _heightMap.Center;
            // The camera sits at X 0, Y 20, Z center+50, aimed at the center with a 90° field of
            // view. With the fallback center the position is (0,20,85). Up is X crossed with the
            // normalized direction (0,−20,−50), giving about (0,0.93,−0.37), perpendicular to the
            // view.
            var position    = new Point3D(0, 20, center.Z + 50);
            var look        = (center - position).Normalized;
            var right       = new Vector3D(1, 0, 0);
            var up          = right.Cross(look);
            _camera         = new Camera(position, center, up, Math.PI / 2, new Film(_view.GrafikSize));
        }

        internal void ResetGrafikRequest()
        {
            SetDefaultCamera();
            UpdateGrafik(_camera);
        }

        /// <summary>
        /// Does nothing during a drag. Moves along the line to the map center by a tenth of that
        /// distance per unit of delta, keeping target and up. At distance 50, delta 1 moves 5
        /// closer.
        /// </summary>
        internal void MouseWheelRequest(double delta)
        {
            if (_action != GrafikAktion.Keine)
                return;
            var heightCenter    = _heightMap.Center;
            var v               = heightCenter - _camera.Position;
            var length          = v.Length / 10 * delta;
            Point3D position    = _camera.Position + length * v.Normalized;
            // The new camera is drawn at once.
            _camera             = new Camera(position, _camera.Look, _camera.Up, _camera.FOV, _camera.Film);            
            UpdateGrafik(_camera);
        }

        internal void MouseMoveRequest(Point2D screen)
        {
            if (_action == GrafikAktion.Rotation)
            {
                // The preview is rebuilt from the unchanged _camera and the total offset, so
                // angles don't pile up across moves. A full-width drag turns 2π about Y, a
                // full-height drag π about the camera's right axis, and the outer translations
                // make both turns pivot on the map center.
                var delta       = screen - _screenStart;
                var heightCenter= _heightMap.Center;
                var size        = _view.GrafikSize;
                var cameraRight = _camera.Right;
                var yAngle = -delta.X * 2 * Math.PI / size.Width;
                var xAngle = -delta.Y * 1 * Math.PI / size.Height;
                var transform   = Transformation.Translation((Vector3D)heightCenter)
                                * Transformation.RotationY(yAngle) 
                                * Transformation.Rotation(cameraRight, xAngle) 
                                * Transformation.Translation(-(Vector3D)heightCenter);
                var position    = transform.Apply(_camera.Position);
                var up          = transform.Apply(_camera.Up).Normalized;
                _actionCamera   = new Camera(position, _camera.Look, up, _camera.FOV, _camera.Film);
            }
            else
            {
                // Outside a drag, the hovered cell is picked with a ray from the committed camera.
                _heightMap.SetHover(_camera.GenerateRay(screen));
            }
            UpdateGrafik(_actionCamera ?? _camera);
            ShowGrafikStatus(screen);
        }

        private void ShowGrafikStatus(Point2D mouse)
        {
            _view.GrafikStatus = $"{mouse.X} / {mouse.Y}, {_action}";
            var camera = _actionCamera ?? _camera;
            // Dir is Look minus Position, so Look holds the target point and not a direction.
            _view.CameraStatus = "Pos (" + camera.Position.ToString(2) + "), Look (" + camera.Look.ToString(2) + "), Dir (" + (camera.Look - camera.Position).ToString(2) + "), Up (" + camera.Up.ToString(2) + ")";
        }

        /// <summary>
        /// MouseUp, MouseLeave and MouseEnter all end a gesture here.
        /// </summary>
        private void EndAction()
        {
            if (_actionCamera != null)
            {
                _camera         = _actionCamera;
                _actionCamera   = null;
            }
            _action = GrafikAktion.Keine;
        }

        internal void MouseUpRequest(Point2D screen)
            => EndAction();

        internal void MouseDownRequest(Point2D screen)
        {
            _action         = GrafikAktion.Rotation;
            _screenStart    = screen;
        }

        internal void MouseLeaveRequest()
        {
            EndAction();
            _view.GrafikStatus  = "";
            _view.CameraStatus  = "";
        }

        internal void MouseEnterRequest()
            => EndAction();
    }
}
